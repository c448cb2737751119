/*
 * The things a stretch of path is filled with and how densely: obstacle prefabs and the chance of
 * one in each lane every fillInterval, score pickups strung along the safe path (scoreChance,
 * spaced scoreSpacing apart) and in extra strands (additionalScoreChance), cargo crates, and the
 * spacing of the waypoints of the safe path.
 */
using UnityEngine;
using System;

[Serializable]
public class ObstacleSet
{
	public Obstacle[] obstacles = new Obstacle[0];
	public Obstacle[] cargoCrates = new Obstacle[0];
	public Obstacle[] scorePickups = new Obstacle[0];
	public float fillChance = 0.2f;
	public float fillInterval = 30f;
	public float scoreChance = 0.5f;
	public float scoreSpacing = 4f;
	public float additionalScoreChance = 0.3f;
	public float waypointInterval = 40f;
	public float waypointIntervalVariance = 10f;
}
