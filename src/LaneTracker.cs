/*
 * What lies along one lane (or along the pickup strands): stretches of distance marked Blocked (an
 * obstacle or a strand of pickups) or Safe (the path kept clear for the ship). A Blocked stretch
 * fits only where nothing else lies; a Safe stretch fits anywhere that is not Blocked.
 */
using UnityEngine;
using System.Collections.Generic;

public class LaneTracker
{
	public enum EntryType { Blocked, Safe }

	private class Entry
	{
		public EntryType type;
		public float start;
		public float end;
	}

	private List<Entry> entries = new List<Entry>();

	public bool check(EntryType type, float start, float end)
	{
		foreach (Entry e in entries)
		{
			bool overlaps = e.start < end && start < e.end;
			if (overlaps && (e.type == EntryType.Blocked || type == EntryType.Blocked))
			{
				return false;
			}
		}
		return true;
	}

	public void occupy(EntryType type, float start, float end, string label)
	{
		Entry e = new Entry();
		e.type = type;
		e.start = start;
		e.end = end;
		entries.Add(e);
	}
}
