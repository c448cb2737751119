/*
 * A job that any flight does: a flight counts as one, and the job completes at the next check.
 */
using UnityEngine;

public class TrivialJob : IJob
{
	public string getTypeString()
	{
		return "trivial";
	}

	public float getGameProgress()
	{
		return 1f;
	}

	public bool canAutoComplete()
	{
		return true;
	}
}
