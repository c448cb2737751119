/*
 * Fills lanes with obstacles, trying one lane per attempt and sweeping across all lanes before
 * advancing distance by fillInterval. Update keeps trying until one obstacle spawns, distance
 * reaches the generator's maximum, or 20 attempts are used.
 */
using UnityEngine;

public class ObstacleWorker : GeneratorWorker {
    private int currentLane = 0;

		public ObstacleWorker(GeneratorWorker d) : base(d) {}
	
		override public void Update( ObstacleGenerator generator ) {
			float max = generator.getMaxDistance();

			bool spawned = false;
			int fail = 20;
			// When the worker is too far ahead, each attempt returns false without moving, so the
			// loop ends after 20 tries.
			while( !spawned && distance < max && fail > 0){
				spawned = trySpawn( generator );
				--fail;
			}
		}
	
		bool trySpawn( ObstacleGenerator generator ){
			bool spawned = false;
		
			GeneratorConfig conf = generator.getConfAt( distance );
			GameSceneController gs = GameSceneController.find();
			LaneLayout currLayout = gs.getCurrentLayout();

	        float generatedDistance = generator.path.getDistance();
	        // Work only proceeds while distance is less than 100 units beyond
	        // generator.path.getDistance().
	        bool walkDistance = generatedDistance > (distance - 100);

	        if(walkDistance){
		        ObstacleSet set = conf.getObstacleSet();
				Obstacle[] obstacles = set.obstacles;
				// The scheduler's thresholds are run-wide, so the generator's start distance is
				// added.
				float scheduleDistance = generator.getStartDistance() + distance;
				Obstacle[] scheduledObstacles = gs.obstacleScheduler.getReadyObstacles( scheduleDistance );
			
				// Scheduled obstacles replace the set's list only past the first 100 units and
				// where the config allows them.
				if( distance > 100f && conf.allowScheduledObstacles && scheduledObstacles.Length > 0){
					obstacles = scheduledObstacles;
				}
	        
		        if(obstacles.Length > 0) {
					Obstacle newObstacle = GeneratorWorker.getWeighted( obstacles );
					int lane = currentLane;
                
			        float r = Random.Range(0f, 1f);
			        bool genObs = r < set.fillChance;

					LaneTracker lt = generator.getLaneTracker(lane);

					// The lane needs no Blocked conflict across the obstacle's whole footprint: at
					// distance 200 with lead 10 and tail 15, that span is 200 to 225 and the
					// obstacle is placed at 210.
					genObs = genObs && lt.check( LaneTracker.EntryType.Blocked, distance, distance + newObstacle.leadBuffer + newObstacle.tailBuffer) ;
				
					if(genObs){						// check if lane is clear
						generator.spawn( conf, newObstacle, distance + newObstacle.leadBuffer, lane);		
						lt.occupy(LaneTracker.EntryType.Blocked, distance, distance + newObstacle.leadBuffer + newObstacle.tailBuffer, newObstacle.name);
						gs.obstacleScheduler.registerSpawn( newObstacle.gameObject, scheduleDistance );
						spawned = true;
					}
				}

				currentLane++;		
				// With 3 lanes, attempts cover lanes 0, 1 and 2 at one distance before moving on
				// by fillInterval.
				if(currentLane >= currLayout.GetLaneCount()){
					currentLane = 0;
			        distance += set.fillInterval;
				}
			}	
			return spawned;
		}
}
