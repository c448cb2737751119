/*
 * Lays out the safe route. Each Update picks the next waypoint at distance plus the interval, plus
 * or minus the variance. It chooses among the current and adjacent lanes, or uses the fixed safe
 * lane. Lanes whose tracker check for a Safe entry over that span fails are dropped. The chosen
 * lane is occupied as Safe and recorded as a PathNode for the pickup and powerup workers.
 */
using UnityEngine;
using System.Collections.Generic;

public class WaypointWorker : GeneratorWorker {
    private int waypointLane = 0;

	public override void Init( ObstacleGenerator generator ){
		base.Init(generator);
		waypointLane = 0;
	}

	override public void Update( ObstacleGenerator generator ) { 
		GeneratorConfig conf = generator.getConfAt( distance );
		LaneLayout currLayout = GameSceneController.find().getCurrentLayout();
        ObstacleSet set = conf.getObstacleSet();

		// PATH generation
		float pathEnd = distance + Random.Range(set.waypointInterval - set.waypointIntervalVariance, 
		    set.waypointInterval + set.waypointIntervalVariance);
		    
		List<int> lanes;
		
		if(!conf.fixSafeLane) {
		    lanes = currLayout.getAdjacentLanes(waypointLane);
		    // The current lane is listed twice, giving it twice the weight of each lane from
		    // getAdjacentLanes.
		    lanes.Add(waypointLane);
		    lanes.Add(waypointLane);
        } else {
            lanes = new List<int>();
            lanes.Add(conf.fixedSafeLaneNumber);
        }
		
		// Iterating backwards keeps RemoveAt from skipping entries.
		for(int i = lanes.Count-1; i >= 0; i--) {
		    int l = lanes[i];
		    if(!generator.getLaneTracker(l).check(LaneTracker.EntryType.Safe, distance, pathEnd)) {
		        lanes.RemoveAt(i);
		    }
        }
		
		if(lanes.Count > 0) {
			int chosen = lanes[Random.Range(0, lanes.Count)];
			generator.getLaneTracker(chosen).occupy(LaneTracker.EntryType.Safe, distance, pathEnd, "waypoint");
		
			waypointLane = chosen;
		
			distance = pathEnd;
			PathNode node = new PathNode();
			node.distance = distance;
			node.lane = chosen;
			generator.addWaypoint(node);
		} else {
			Debug.Log("Waypoint Worker stuck at " + distance);
			// Distance still advances, so the next Update tries a later span without a waypoint.
			distance = pathEnd;
		}
	}
}
