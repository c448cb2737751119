/*
 * Dialog that shows a ship's own bonus description and its fleet bonus description in two labels.
 */
using UnityEngine;

public class ShipAbilityDialog : GenericDialog
{
    public UILabel ability;
    public UILabel fleetBonus;
    public void setShip(Spaceship ship)
    {
        ability.text = ship.shipBonusDescription;
        fleetBonus.text = ship.fleetBonusDescription;
    }
}
