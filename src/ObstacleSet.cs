using System;
using System.Collections.Generic;
using UnityEngine;

public class ObstacleSet
{
	public Obstacle[] obstacles;
	public Obstacle[] cargoCrates;
	public Obstacle[] scorePickups;
	public float fillChance;
	public float fillInterval;
	public float scoreChance;
	public float scoreSpacing;
	public float additionalScoreChance;
	public float waypointInterval;
	public float waypointIntervalVariance;
}
