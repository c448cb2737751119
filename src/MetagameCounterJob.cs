/*
 * A job counted by events between flights, such as a crew member levelling up. Each event credits
 * one to the player's active jobs of its type (Job.playerCreditMetagameJobs), so a flight adds no
 * progress of its own. The name of the event is the job type string.
 */
using UnityEngine;

public class MetagameCounterJob : IJob
{
	public enum Type { none, levelup_crew }

	private Type type;

	public MetagameCounterJob(Type type)
	{
		this.type = type;
	}

	public bool shouldCreditJob(Type type)
	{
		return type == this.type;
	}

	public string getTypeString()
	{
		return type.ToString();
	}

	public float getGameProgress()
	{
		return 0f;
	}

	public bool canAutoComplete()
	{
		return false;
	}
}
