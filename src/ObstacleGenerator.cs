using System;
using System.Collections.Generic;
using UnityEngine;

public class ObstacleGenerator : MonoBehaviour
{
	public MasterPath path;
	public void addConf(GeneratorConfig conf) { }
	public GeneratorConfig getConfAt(float distance) { throw new NotImplementedException(); }
	public void setStartDistance(float distance) { }
	public float getStartDistance() { throw new NotImplementedException(); }
	public float getMaxDistance() { throw new NotImplementedException(); }
	public LaneTracker getLaneTracker(int lane) { throw new NotImplementedException(); }
	public LaneTracker getPickupTracker() { throw new NotImplementedException(); }
	public void spawn(GeneratorConfig conf, Obstacle obstacle, float distance, int lane) { }
	public void spawnPickupStrand(GeneratorConfig conf, int startLane, int endLane, float startDistance, float endDistance) { }
	public int getWaypointCount() { throw new NotImplementedException(); }
	public PathNode getWaypoint(int index) { throw new NotImplementedException(); }
	public void addWaypoint(PathNode node) { }
}
