using System;
using System.Collections.Generic;
using UnityEngine;

public class LaneLayout
{
	public int GetLaneCount() { throw new NotImplementedException(); }
	public Vector3 LanePosition(int lane) { throw new NotImplementedException(); }
	public int GetLaneInDirection(float angle, int currentLane) { throw new NotImplementedException(); }
	public List<int> getAdjacentLanes(int lane) { throw new NotImplementedException(); }
}
