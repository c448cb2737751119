using System;
using System.Collections.Generic;
using UnityEngine;

public class MissionStory : GameData
{
	public MissionStory(string id, JSONObject obj) : base(id, obj) { }
}
