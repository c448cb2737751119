using System;
using System.Collections.Generic;
using UnityEngine;

public class Dialog
{
	public enum MissionDialog { fail }
	public static string d(string category, string key) { throw new NotImplementedException(); }
}
