/*
 * Spaces out special scheduled obstacles along the run. FlightStart zeroes spawn counts and sets
 * each obstacle's first spawn distance, never below minDistance. getReadyObstacles returns those
 * whose allowance permits and whose distance has been passed, but only after the cargo tutorial is
 * complete. registerSpawn then bumps the obstacle's count and asks it for the next distance.
 */
using System.Linq;
using UnityEngine;
using System.Collections.Generic;

public class ObstacleScheduler : MonoBehaviour {
    public ScheduledObstacle[] obstacles;
    public float minDistance = 100f;
    
    private int[] spawnCount;
    private float[] nextSpawn;
    private bool initialized = false;
	
	// Use this for initialization
	void Start () {	
	}
	
	void FlightStart(){
	    spawnCount = new int[obstacles.Length];
	    for(int i=0; i<spawnCount.Length; i++){
	        spawnCount[i] = 0;
	    }

        nextSpawn = new float[obstacles.Length];
        for(int i=0; i<obstacles.Length; i++) {
            ScheduledObstacle obs = obstacles[i];
            float d = obs.getNextSpawn(spawnCount[i], 0f);
            nextSpawn[i] = Mathf.Max(minDistance, d);
            Debug.Log("SCHEDULE queued " + obs.name + " at " + nextSpawn[i]);
        }

        initialized = true;
	}
	
	public Obstacle[] getReadyObstacles(float distance) {
	    List<Obstacle> rtnVal = new List<Obstacle>();
		
		bool cargoEnabled = Tutorials.tutorialComplete(Player.getCurrent(), Tutorials.Hook.cargo);
		
		// The arrays exist only after FlightStart, so nothing is returned before it runs.
		if(initialized && cargoEnabled) {
			for(int i=0; i<obstacles.Length; i++){
				if(obstacles[i].canSpawn(spawnCount[i]) && distance > nextSpawn[i]){
					rtnVal.Add( obstacles[i].GetComponent<Obstacle>() );
				}
			}
		}
		return rtnVal.ToArray();
	}
	public void registerSpawn(GameObject spawnedObj, float distance)
	{
		for(int i=0; i<obstacles.Length; i++){
			// The match is by prefab object, so the spawned object passed in must be the scheduled
			// prefab itself.
			if(obstacles[i].gameObject == spawnedObj) {
				ScheduledObstacle obs = obstacles[i];
				spawnCount[i]++;
				nextSpawn[i] = obs.getNextSpawn(spawnCount[i], distance);
				Debug.Log("SPAWNED " + obs.name + " " + spawnCount[i]);
				Debug.Log("SCHEDULE queued " + obs.name + " at " + nextSpawn[i]);
			}
		}
	}
}
