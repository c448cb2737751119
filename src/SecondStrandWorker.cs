/*
 * Adds extra single-lane pickup strands in random lanes. Strand length is 0.75 * waypointInterval
 * plus up to a quarter of the variance either way: interval 100 and variance 40 give 65 to 85.
 * lengthRandom starts at 0, so the first span is 75. Distance always advances by fillInterval,
 * plus the span whenever it was clear, whether or not a strand spawned.
 */
using UnityEngine;

public class SecondStrandWorker : GeneratorWorker {
    private float lengthRandom = 0;
	
	public SecondStrandWorker(GeneratorWorker d) : base(d) {}
	
	override public void Update( ObstacleGenerator generator ) {
		GeneratorConfig conf = generator.getConfAt( distance );
        ObstacleSet set = conf.getObstacleSet();
        GameSceneController gs = GameSceneController.find();
        LaneLayout currLayout = gs.getCurrentLayout();

		float wpi = 0.75f*set.waypointInterval;
		float wpiv = 0.25f*set.waypointIntervalVariance;
		
        bool scoreHere = conf.getObstacleSet().scorePickups.Length > 0;
        
        if(scoreHere) {
            float ssl = wpi + wpiv*lengthRandom;
			int lane = Random.Range(0, currLayout.GetLaneCount());
        
            LaneTracker lt = generator.getLaneTracker(lane);
        
            bool laneClear = lt.check(LaneTracker.EntryType.Blocked, distance, distance+ssl);
            LaneTracker pickupTracker = generator.getPickupTracker();
		    bool safe = laneClear && pickupTracker.check(LaneTracker.EntryType.Safe, distance, distance+ssl);
		    
		    if(safe) {
                if(Random.Range(0f, 1f) < set.additionalScoreChance) {
				    generator.spawnPickupStrand(conf, lane, lane, distance, distance+ssl);
					// Blocking the lane keeps obstacles out of the strand.
					lt.occupy(LaneTracker.EntryType.Blocked, distance, distance+ssl, "Pickup Strand");
                }
				
				distance = distance + ssl;
				lengthRandom = Random.Range(-1f, 1f);
			}
		}
		distance += set.fillInterval;
	}
}
