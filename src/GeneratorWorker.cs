using System;
using System.Collections.Generic;
using UnityEngine;

public class GeneratorWorker
{
	protected float distance;
	public GeneratorWorker() { }
	public GeneratorWorker(GeneratorWorker d) { }
	public virtual void Init(ObstacleGenerator generator) { }
	public virtual void Update(ObstacleGenerator generator) { }
	public static Obstacle getWeighted(Obstacle[] obstacles) { throw new NotImplementedException(); }
}
