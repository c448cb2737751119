using System;
using System.Collections.Generic;
using UnityEngine;

public class SpecialReward : GameData
{
	public SpecialReward(string id, JSONObject obj) : base(id, obj) { }
}
