/*
 * A sector of a flight from the "sector" table: its place in the order (number), the ship's base
 * speed, its length along the path, and a mission that every flight meets there (forceMission,
 * empty for a random one). postParse puts the sectors in order once all tables are read. A flight
 * runs on past the last sector, so get gives the last sector for any later number, and the first
 * for a number below zero (the part of the flight before the first sector).
 */
using UnityEngine;
using System.Collections.Generic;

public class Sector : GameData
{
	public const string TYPE = "sector";

	public int number;
	public float baseSpeed;
	public float length;
	public string forceMission;

	private static Sector[] ordered;

	public Sector(string id, JSONObject obj) : base(id, obj)
	{
		number = JSONUtils.getInt(obj, "number", 0);
		baseSpeed = JSONUtils.getFloat(obj, "baseSpeed", 0f);
		length = JSONUtils.getFloat(obj, "length", 0f);
		forceMission = JSONUtils.getString(obj, "forceMission", string.Empty);
	}

	public static Sector get(int sectorNumber)
	{
		GameData.load();
		return ordered[Mathf.Clamp(sectorNumber, 0, ordered.Length-1)];
	}

	public static void postParse()
	{
		List<Sector> sectors = new List<Sector>();
		foreach (string key in getKeys(TYPE))
		{
			sectors.Add(getData(TYPE, key) as Sector);
		}
		sectors.Sort((a, b) => a.number.CompareTo(b.number));
		ordered = sectors.ToArray();
	}
}
