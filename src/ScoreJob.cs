/*
 * A job measured by the score of the flight.
 */
using UnityEngine;

public class ScoreJob : IJob
{
	public string getTypeString()
	{
		return "score";
	}

	public float getGameProgress()
	{
		return GameState.getScore();
	}

	public bool canAutoComplete()
	{
		return false;
	}
}
