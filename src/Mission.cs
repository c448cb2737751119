/*
 * A mission from the "mission" table: the segment groups a flight passes through for it, the
 * stories (MissionStory ids) one of which is told with it, and the sectors where it is drawn at
 * random (minSector up to maxSector, below zero for no bound). A tutorial mission is flown only
 * when named, never drawn.
 */
using UnityEngine;
using System.Collections.Generic;

public class Mission : GameData
{
	public const string TYPE = "mission";

	public SegmentGroup[] segmentGroups;
	public string[] stories;
	public int minSector;
	public int maxSector;
	public bool tutorial;

	public Mission(string id, JSONObject obj) : base(id, obj)
	{
		JSONObject groups = obj["segmentGroups"];
		segmentGroups = new SegmentGroup[groups.list.Count];
		for (int i = 0; i < segmentGroups.Length; i++)
		{
			segmentGroups[i] = new SegmentGroup(groups.list[i]);
		}
		stories = JSONUtils.getStringArray(obj, "stories", string.Empty);
		minSector = JSONUtils.getInt(obj, "minSector", 0);
		maxSector = JSONUtils.getInt(obj, "maxSector", -1);
		tutorial = JSONUtils.getBool(obj, "tutorial", false);
	}

	public string randomStory()
	{
		return stories.Length > 0 ? stories[Random.Range(0, stories.Length)] : string.Empty;
	}

	/// GET METHODS

	public static Mission get (string key)
	{
		return getData(TYPE, key) as Mission;
	}

	public static string[] getAllKeys()
	{
		return getKeys(TYPE);
	}

	/// <summary>
	/// A random mission that may be drawn in the sector; a sector below zero counts as sector 0.
	/// </summary>
	public static string getRandomKeyForSector(int sector)
	{
		sector = Mathf.Max(sector, 0);
		List<string> keys = new List<string>();
		foreach (string key in getAllKeys())
		{
			Mission m = get(key);
			if (!m.tutorial && sector >= m.minSector && (m.maxSector < 0 || sector <= m.maxSector))
			{
				keys.Add(key);
			}
		}
		return keys[Random.Range(0, keys.Count)];
	}
}
