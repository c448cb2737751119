/*
 * Places score pickup strands between consecutive waypoints. Each step takes the waypoint pair at
 * pickupIndex-1 and pickupIndex and moves distance to the second. With scoreChance it spawns a
 * strand between them if the pickup tracker allows a Safe entry there. With coinsOnlyOnPath, both
 * waypoints must also share a lane.
 */
using UnityEngine;

public class PickupWorker : GeneratorWorker {
	private bool started = false;
	private int pickupIndex = 1;
	
	public PickupWorker(GeneratorWorker d) : base(d) {}
	
	override public void Update( ObstacleGenerator generator ) {
		GeneratorConfig conf = generator.getConfAt( distance );
		LaneTracker pickupTracker = generator.getPickupTracker();

        float generatedDistance = generator.path.getDistance();
        bool walkDistance = generatedDistance > (distance - 100);

        ObstacleSet set = conf.getObstacleSet();
           
       
		if(walkDistance && generator.getWaypointCount() > pickupIndex){
			PathNode firstNode = generator.getWaypoint(pickupIndex - 1);
			PathNode secondNode = generator.getWaypoint(pickupIndex);
			pickupIndex++;
		
		
			float segmentLength = secondNode.distance - distance;
			distance = secondNode.distance;
					
			bool useAlt = false;
			
			if(conf.getObstacleSet().scorePickups.Length > 0){
				bool scoreHere = Random.Range(0f, 1f) < conf.getObstacleSet().scoreChance;
							
				if(conf.coinsOnlyOnPath){
					scoreHere = scoreHere && firstNode.lane == secondNode.lane;
				}
			    scoreHere &= pickupTracker.check(LaneTracker.EntryType.Safe, firstNode.distance, secondNode.distance);
			
				if(scoreHere){
					// Occupied ends are pulled in by scoreSpacing: waypoints at 100 and 180 with
					// the first occupied and spacing 10 give a strand from 110 to 180.
					float d1 = (firstNode.occupied)?set.scoreSpacing: 0;
					float d2 = (secondNode.occupied)?set.scoreSpacing: 0;
			    
					generator.spawnPickupStrand(conf, firstNode.lane, secondNode.lane, firstNode.distance + d1, secondNode.distance - d2);
				}
			}       
		}
	}
}
