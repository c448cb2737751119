using System;
using System.Collections.Generic;
using UnityEngine;

public class Spaceship : GameData
{
	public Spaceship(string id, JSONObject obj) : base(id, obj) { }
	public string prefab;
	public int crew;
	public string fleetBonusName;
	public string fleetBonusDescription;
	public string shipBonusDescription;
	public bool playerHasShip(Player player) { throw new NotImplementedException(); }
	public bool playerHasFleetBonus(Player player) { throw new NotImplementedException(); }
	public void setPrimaryColor(Player player, ShipColor color) { }
	public void setSecondaryColor(Player player, ShipColor color) { }
	public Color getDefaultPrimaryColor() { throw new NotImplementedException(); }
	public Color getDefaultSecondaryColor() { throw new NotImplementedException(); }
	public static Spaceship get(string key) { throw new NotImplementedException(); }
	public static string[] getAllKeys() { throw new NotImplementedException(); }
	public static Spaceship getPlayerCurrentShip(Player player) { throw new NotImplementedException(); }
}
