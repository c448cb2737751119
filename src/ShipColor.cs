using System;
using System.Collections.Generic;
using UnityEngine;

public class ShipColor : GameData
{
	public ShipColor(string id, JSONObject obj) : base(id, obj) { }
	public int cost;
	public Color toColor() { throw new NotImplementedException(); }
	public bool playerHasPurchased(Player player) { throw new NotImplementedException(); }
	public void playerPurchase(Player player) { }
	public static ShipColor get(string key) { throw new NotImplementedException(); }
	public static string[] getAllKeys() { throw new NotImplementedException(); }
}
