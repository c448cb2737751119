using System;
using System.Collections.Generic;
using UnityEngine;

public class LoadFlight : LoadTask
{
	public static bool segmentComplete;
	public override void process() { }
}
