using System;
using System.Collections.Generic;
using UnityEngine;

public class Multiplier : GameData
{
	public enum Type { Score, Credits }
	public Multiplier(string id, JSONObject obj) : base(id, obj) { }
	public float amount;
	public int stars;
	public Multiplier getNext() { throw new NotImplementedException(); }
	public string getAmountAsString() { throw new NotImplementedException(); }
	public static Multiplier get(string key) { throw new NotImplementedException(); }
	public static string getMultiplierForStars(Type type, int stars) { throw new NotImplementedException(); }
	public static Multiplier playerGetMultiplier(Player player, Type type) { throw new NotImplementedException(); }
	public static int playerGetStars(Player player, Type type) { throw new NotImplementedException(); }
	public static void playerUpdateMutliplier(Player player, Type type) { }
}
