/*
 * One step of a mission's path, read from an entry of the mission's "segmentGroups": a Fixed group
 * queues all its segments in order; a Random group draws from its segments until the length flown
 * in the group passes its length, a share of the sector's length.
 */
using UnityEngine;

public class SegmentGroup
{
	public enum Type { Fixed, Random }

	public Type type;
	public string[] segments;
	public float length;

	public SegmentGroup(JSONObject obj)
	{
		type = (Type)System.Enum.Parse(typeof(Type), JSONUtils.getString(obj, "type", "Fixed"));
		segments = JSONUtils.getStringArray(obj, "segments", string.Empty);
		length = JSONUtils.getFloat(obj, "length", 0f);
	}
}
