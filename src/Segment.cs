/*
 * A path segment from the "segment" table: the scene that holds it, loaded additively, whether it
 * starts a new path, and the sectors it may appear in when drawn at random (minSector up to
 * maxSector; a maxSector below zero means no upper bound).
 */
using UnityEngine;

public class Segment : GameData
{
	public const string TYPE = "segment";

	public string scene;
	public bool resetPath;
	public int minSector;
	public int maxSector;

	public Segment(string id, JSONObject obj) : base(id, obj)
	{
		scene = JSONUtils.getString(obj, "scene", string.Empty);
		resetPath = JSONUtils.getBool(obj, "resetPath", false);
		minSector = JSONUtils.getInt(obj, "minSector", 0);
		maxSector = JSONUtils.getInt(obj, "maxSector", -1);
	}

	/// <summary>
	/// A sector below zero, before the first sector, counts as sector 0.
	/// </summary>
	public bool validForDifficulty(int sector)
	{
		sector = Mathf.Max(sector, 0);
		return sector >= minSector && (maxSector < 0 || sector <= maxSector);
	}

	/// GET METHODS

	public static Segment get (string key)
	{
		return getData(TYPE, key) as Segment;
	}
}
