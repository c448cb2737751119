using System;
using System.Collections.Generic;
using UnityEngine;

public class Sector : GameData
{
	public Sector(string id, JSONObject obj) : base(id, obj) { }
	public float baseSpeed;
	public float length;
	public string forceMission;
	public static Sector get(int sectorNumber) { throw new NotImplementedException(); }
	public static void postParse() { }
}
