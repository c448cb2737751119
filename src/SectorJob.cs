/*
 * A job measured by the sector the flight reached (the first sector is 0).
 */
using UnityEngine;

public class SectorJob : IJob
{
	public string getTypeString()
	{
		return "sector";
	}

	public float getGameProgress()
	{
		return GameState.sector;
	}

	public bool canAutoComplete()
	{
		return false;
	}
}
