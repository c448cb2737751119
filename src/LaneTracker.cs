using System;
using System.Collections.Generic;
using UnityEngine;

public class LaneTracker
{
	public enum EntryType { Blocked, Safe }
	public bool check(EntryType type, float start, float end) { throw new NotImplementedException(); }
	public void occupy(EntryType type, float start, float end, string label) { }
}
