/*
 * A job counted by events of the flight, such as cargo delivered: GameState.addToCounter counts
 * them during a run. The name of the counter is the job type string.
 */
using UnityEngine;

public class CounterJob : IJob
{
	public enum Type { none, deliver_cargo }

	private Type type;

	public CounterJob(Type type)
	{
		this.type = type;
	}

	public string getTypeString()
	{
		return type.ToString();
	}

	public float getGameProgress()
	{
		return GameState.getCounter(type);
	}

	public bool canAutoComplete()
	{
		return false;
	}
}
