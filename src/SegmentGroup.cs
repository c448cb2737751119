using System;
using System.Collections.Generic;
using UnityEngine;

public class SegmentGroup
{
	public enum Type { Fixed, Random }
	public Type type;
	public string[] segments;
	public float length;
}
