/*
 * A job measured by the number of ships the player owns. It counts the whole fleet, not a
 * flight's share, so its jobs are single-run ones.
 */
using UnityEngine;

public class OwnShipsJob : IJob
{
	public string getTypeString()
	{
		return "own_ships";
	}

	public float getGameProgress()
	{
		Player player = Player.getCurrent();
		int owned = 0;
		foreach (string key in Spaceship.getAllKeys())
		{
			if (Spaceship.get(key).playerHasShip(player))
			{
				owned++;
			}
		}
		return owned;
	}

	public bool canAutoComplete()
	{
		return false;
	}
}
