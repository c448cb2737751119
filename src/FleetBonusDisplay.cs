/*
 * Shows the fleet bonus name for the ship set by ChangeShip and, when clicked, opens an ability
 * dialog for that ship, so ChangeShip must run first.
 */
using UnityEngine;

public class FleetBonusDisplay : MonoBehaviour {

	public UILabel label;
	public ShipAbilityDialog dialog;
	private string shipId;

	private void ChangeShip(string id) {
		shipId = id;
		Spaceship ship = Spaceship.get(shipId);
		bool playerHas = ship.playerHasFleetBonus(Player.getCurrent());
		label.text = Loc.t("ship_fleetbonus", "BONUS_NAME", ship.fleetBonusName);
	}

	private void OnClick() {
		Spaceship ship = Spaceship.get(shipId);
		ShipAbilityDialog d = (ShipAbilityDialog) Instantiate(dialog);
		d.setShip(ship);
		GenericDialog.show(d);
	}
}
