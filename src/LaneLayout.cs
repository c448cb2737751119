/*
 * The lanes the ship can fly in, as offsets across the path. Lane 0 is the middle one; the others
 * go out to the left and right in turn (1 left, 2 right, 3 further left...). Lanes next to each
 * other are one spacing apart, and a swipe moves to the neighbour in its direction.
 */
using UnityEngine;
using System.Collections.Generic;

public class LaneLayout
{
	private Vector3[] lanes;
	private float spacing;

	public LaneLayout(int count, float spacing)
	{
		this.spacing = spacing;
		lanes = new Vector3[count];
		for (int i = 0; i < count; i++)
		{
			int side = (i + 1) / 2;
			lanes[i] = new Vector3((i % 2 == 1 ? -side : side) * spacing, 0f, 0f);
		}
	}

	public int GetLaneCount()
	{
		return lanes.Length;
	}

	public Vector3 LanePosition(int lane)
	{
		return lanes[lane];
	}

	/// <summary>
	/// The neighbouring lane that lies closest to the direction of angle (radians, 0 to the right,
	/// as Atan2 gives it), within 45 degrees; else the current lane.
	/// </summary>
	public int GetLaneInDirection(float angle, int currentLane)
	{
		Vector3 dir = new Vector3(Mathf.Cos(angle), Mathf.Sin(angle), 0f);
		int best = currentLane;
		float bestAngle = 45f;
		foreach (int lane in getAdjacentLanes(currentLane))
		{
			float a = Vector3.Angle(dir, lanes[lane] - lanes[currentLane]);
			if (a < bestAngle)
			{
				bestAngle = a;
				best = lane;
			}
		}
		return best;
	}

	public List<int> getAdjacentLanes(int lane)
	{
		List<int> adjacent = new List<int>();
		for (int i = 0; i < lanes.Length; i++)
		{
			if (i != lane && Vector3.Distance(lanes[i], lanes[lane]) <= spacing * 1.01f)
			{
				adjacent.Add(i);
			}
		}
		return adjacent;
	}
}
