/*
 * One pass of the obstacle generator (waypoints, obstacles, pickups...), walking along the master
 * path at its own distance. Workers wrap one another: each is built around the one that must work
 * before it, and Init and work hand on to that one first. work calls Update as long as it moves
 * the worker on, up to the end of the path generated so far.
 */
using UnityEngine;

public class GeneratorWorker
{
	private const int MAX_STEPS = 50;

	protected float distance;
	private GeneratorWorker inner;

	public GeneratorWorker()
	{
	}

	public GeneratorWorker(GeneratorWorker d)
	{
		inner = d;
	}

	public virtual void Init(ObstacleGenerator generator)
	{
		distance = 0f;
		if (inner != null)
		{
			inner.Init(generator);
		}
	}

	public virtual void Update(ObstacleGenerator generator)
	{
	}

	public void work(ObstacleGenerator generator)
	{
		if (inner != null)
		{
			inner.work(generator);
		}
		for (int i = 0; i < MAX_STEPS && distance < generator.getMaxDistance(); i++)
		{
			float before = distance;
			Update(generator);
			if (distance == before)
			{
				break;
			}
		}
	}

	/// <summary>
	/// One of the obstacles, drawn at random in proportion to their weights.
	/// </summary>
	public static Obstacle getWeighted(Obstacle[] obstacles)
	{
		float total = 0f;
		foreach (Obstacle o in obstacles)
		{
			total += o.weight;
		}
		float r = Random.Range(0f, total);
		foreach (Obstacle o in obstacles)
		{
			r -= o.weight;
			if (r < 0f)
			{
				return o;
			}
		}
		return obstacles[obstacles.Length - 1];
	}
}
