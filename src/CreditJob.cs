/*
 * A job measured by the credits picked up in the flight.
 */
using UnityEngine;

public class CreditJob : IJob
{
	public string getTypeString()
	{
		return "credits";
	}

	public float getGameProgress()
	{
		return GameState.getCoins();
	}

	public bool canAutoComplete()
	{
		return false;
	}
}
