using System;
using System.Collections.Generic;
using UnityEngine;

public class ShipStat : GameData
{
	public ShipStat(string id, JSONObject obj) : base(id, obj) { }
}
