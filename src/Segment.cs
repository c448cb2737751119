using System;
using System.Collections.Generic;
using UnityEngine;

public class Segment : GameData
{
	public Segment(string id, JSONObject obj) : base(id, obj) { }
	public string scene;
	public bool resetPath;
	public bool validForDifficulty(int sector) { throw new NotImplementedException(); }
	public static Segment get(string key) { throw new NotImplementedException(); }
}
