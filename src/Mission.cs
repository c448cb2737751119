using System;
using System.Collections.Generic;
using UnityEngine;

public class Mission : GameData
{
	public Mission(string id, JSONObject obj) : base(id, obj) { }
	public SegmentGroup[] segmentGroups;
	public string randomStory() { throw new NotImplementedException(); }
	public static Mission get(string key) { throw new NotImplementedException(); }
	public static string getRandomKeyForSector(int sector) { throw new NotImplementedException(); }
}
