using System;
using System.Collections.Generic;
using UnityEngine;

public class SaleItem : GameData
{
	public SaleItem(string id, JSONObject obj) : base(id, obj) { }
	public string android_sku;
	public float cost;
	public bool restorable;
	public Reward rewards;
	public void rewardPlayer(Player player) { }
	public bool playerHasPurchased(Player player) { throw new NotImplementedException(); }
	public static SaleItem get(string key) { throw new NotImplementedException(); }
	public static string[] getAllKeys() { throw new NotImplementedException(); }
}
