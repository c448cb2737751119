/*
 * A job done by unlocking a feature through its tutorial, whose counter (Tutorials.getCounterKey)
 * is the job type string. Once the counter is set the feature counts as one unit of progress and
 * the job completes at the next check.
 */
using UnityEngine;

public class UnlockJob : IJob
{
	private string counterKey;

	public UnlockJob(string counterKey)
	{
		this.counterKey = counterKey;
	}

	public string getTypeString()
	{
		return counterKey;
	}

	public float getGameProgress()
	{
		return isUnlocked() ? 1f : 0f;
	}

	public bool canAutoComplete()
	{
		return isUnlocked();
	}

	private bool isUnlocked()
	{
		return Player.getCurrent().getCounter(counterKey) > 0;
	}
}
