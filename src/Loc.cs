using System;
using System.Collections.Generic;
using UnityEngine;

public static class Loc
{
	public static string c(string key) { throw new NotImplementedException(); }
	public static string t(string key, params string[] replacements) { throw new NotImplementedException(); }
}
