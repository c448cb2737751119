using System;
using System.Collections.Generic;
using UnityEngine;

public class Powerup : GameData
{
	public enum Type { EnergyRecharge, ExtraDamage }
	public Powerup(string id, JSONObject obj) : base(id, obj) { }
	public Type type;
	public string name;
	public string description;
	public string icon;
	public string requiredCrew;
	public float duration;
	public float durationIncrement;
	public float getPlayerDuration(Player player) { throw new NotImplementedException(); }
	public int getPlayerLevel(Player player) { throw new NotImplementedException(); }
	public int getPlayerUpgradesAvailable(Player player) { throw new NotImplementedException(); }
	public int getMaxLevel() { throw new NotImplementedException(); }
	public int getPlayerNextLevelCost(Player player) { throw new NotImplementedException(); }
	public int getCrewLevelRequired(int level) { throw new NotImplementedException(); }
	public bool playerHasUnlocked(Player player) { throw new NotImplementedException(); }
	public void playerUpgrade(Player player) { }
	public static Powerup get(string key) { throw new NotImplementedException(); }
	public static string[] getAllKeys() { throw new NotImplementedException(); }
	public static string getIdForCrew(string crewId) { throw new NotImplementedException(); }
}
