/*
 * The crew icons of a ship preview: CrewIcons for the ship that ChangeShip names, with one icon
 * shown for each crew seat of that ship.
 */
using UnityEngine;

public class ShipCrewIcons : CrewIcons
{
	public void ChangeShip(string shipId)
	{
		Spaceship ship = Spaceship.get(shipId);
		for (int i = 0; i < crew.Length; i++)
		{
			crew[i].SetActive(i < ship.crew);
		}
	}
}
