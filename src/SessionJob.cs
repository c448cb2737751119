/*
 * A job measured by the number of flights: each flight counts as one.
 */
using UnityEngine;

public class SessionJob : IJob
{
	public string getTypeString()
	{
		return "session";
	}

	public float getGameProgress()
	{
		return 1f;
	}

	public bool canAutoComplete()
	{
		return false;
	}
}
