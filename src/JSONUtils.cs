using System;
using System.Collections.Generic;
using UnityEngine;

public static class JSONUtils
{
	public static string getString(JSONObject obj, string key, string defaultValue) { throw new NotImplementedException(); }
	public static int getInt(JSONObject obj, string key, int defaultValue) { throw new NotImplementedException(); }
	public static float getFloat(JSONObject obj, string key, float defaultValue) { throw new NotImplementedException(); }
	public static bool getBool(JSONObject obj, string key, bool defaultValue) { throw new NotImplementedException(); }
	public static int[] getIntArray(JSONObject obj, string key, int defaultValue) { throw new NotImplementedException(); }
	public static string[] getStringArray(JSONObject obj, string key, string defaultValue) { throw new NotImplementedException(); }
}
