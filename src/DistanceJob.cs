/*
 * A job measured by the distance of the flight, in the parsecs the HUD shows.
 */
using UnityEngine;

public class DistanceJob : IJob
{
	public string getTypeString()
	{
		return "distance";
	}

	public float getGameProgress()
	{
		return GameState.distance * Constants.getFloat("distanceScale");
	}

	public bool canAutoComplete()
	{
		return false;
	}
}
