/*
 * Walks the waypoints and drops a random active powerup or cargo crate on a waypoint when that
 * item's countdown reaches zero. Countdowns are distances drawn from Constants and are reduced by
 * each waypoint step taken without a spawn. A spawn marks the waypoint occupied, which pickup
 * strands read to keep their spacing.
 */
using UnityEngine;
using System.Collections.Generic;

public class PowerupWorker : GeneratorWorker {
    private float nextPowerup = 0;
    private float nextCargo = 0;
    private bool started = false;
	private int pickupIndex = 1;
	
    public PowerupWorker(GeneratorWorker d) : base(d) {
		scheduleCargo();
		schedulePowerup();
    }
	
	override public void Update(ObstacleGenerator generator) {
		GeneratorConfig conf = generator.getConfAt( distance );
		LaneTracker pickupTracker = generator.getPickupTracker();
		
        float generatedDistance = generator.path.getDistance();
        bool walkDistance = generatedDistance > (distance - 100);       
        bool walkWaypoints = generator.getWaypointCount() > pickupIndex;
		
        if(walkDistance && walkWaypoints){
			PathNode firstNode = generator.getWaypoint(pickupIndex - 1);
			PathNode secondNode = generator.getWaypoint(pickupIndex);
		
			// The step from the worker's position to the next waypoint; from 300 to a waypoint at
			// 360, it is 60.
			float segmentLength = secondNode.distance - distance;
			
			bool cargoEnabled = Tutorials.tutorialComplete(Player.getCurrent(), Tutorials.Hook.cargo)
			                    && conf.getObstacleSet().cargoCrates.Length > 0;
			List<Obstacle> activePowerups = PrefabDefines.instance.getActivePowerups();
			bool powerupsEnabled = activePowerups.Count > 0;		
			
			// With noPowerups, neither countdown moves.
			if(!conf.noPowerups) {
				// The powerup sets occupied, so a crate never lands on the same waypoint; the
				// cargo countdown shrinks instead.
				if(!secondNode.occupied && powerupsEnabled && nextPowerup <= 0) { 
					Obstacle powerup = activePowerups[Random.Range(0, activePowerups.Count)];
					generator.spawn(conf, powerup, secondNode.distance, secondNode.lane);
					schedulePowerup();
					secondNode.occupied = true;
				} else {
					nextPowerup -= segmentLength;
				}
				
				if(!secondNode.occupied && cargoEnabled && nextCargo <= 0) { 
					Obstacle[] crates = conf.getObstacleSet().cargoCrates;
					Obstacle crate = crates[ Random.Range(0, crates.Length) ];
					generator.spawn(conf, crate, secondNode.distance, secondNode.lane);
					scheduleCargo();
					secondNode.occupied = true;
				} else {
					nextCargo -= segmentLength;
				}
			}

			pickupIndex++;
			distance = secondNode.distance;
        } 
	}
	
	void scheduleCargo() {
		// Drawn as a float between the two integer constants.
		float min = Constants.getInt("nextCargoMin");
		float max = Constants.getInt("nextCargoMax");
		nextCargo = Random.Range(min, max);
	}
	
	void schedulePowerup() {
		int count = GameState.activeCrew.Length;
		//make sure the count is at least 0
		int current = Mathf.Max( count - 1, 0);
        float min = Constants.getInt("powerupPeriodMin") - current*(Constants.getInt("powerupCrewMinReduction"));
        float max = Constants.getInt("powerupPeriodMax") - current*(Constants.getInt("powerupCrewMaxReduction"));
        nextPowerup = Random.Range(min, max);
	}
}
