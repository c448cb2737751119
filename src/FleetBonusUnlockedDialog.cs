/*
 * A dialog whose only content is the given ship's fleet bonus description.
 */
using UnityEngine;

public class FleetBonusUnlockedDialog : GenericDialog 
{
	public UILabel bonusText;

	public void setShip(Spaceship ship)
	{
		bonusText.text = ship.fleetBonusDescription;
	}
}
