/*
 * Reads typed fields from a JSONObject row. Each getter gives the default value when the row has no
 * field of that name. The array getters put the element default in place of a null entry.
 */
using UnityEngine;

public static class JSONUtils
{
	public static string getString(JSONObject obj, string key, string defaultValue)
	{
		string returnVal = defaultValue;
		if (obj.HasField(key) && obj[key].str != null)
		{
			returnVal = obj[key].str;
		}
		return returnVal;
	}

	public static int getInt(JSONObject obj, string key, int defaultValue)
	{
		int returnVal = defaultValue;
		if (obj.HasField(key))
		{
			returnVal = (int)obj[key].n;
		}
		return returnVal;
	}

	public static float getFloat(JSONObject obj, string key, float defaultValue)
	{
		float returnVal = defaultValue;
		if (obj.HasField(key))
		{
			returnVal = obj[key].n;
		}
		return returnVal;
	}

	public static bool getBool(JSONObject obj, string key, bool defaultValue)
	{
		bool returnVal = defaultValue;
		if (obj.HasField(key))
		{
			returnVal = obj[key].b;
		}
		return returnVal;
	}

	public static int[] getIntArray(JSONObject obj, string key, int defaultValue)
	{
		if (!obj.HasField(key))
		{
			return new int[0];
		}

		JSONObject arr = obj[key];
		int[] returnVal = new int[arr.list.Count];
		for (int i = 0; i < returnVal.Length; i++)
		{
			returnVal[i] = arr.list[i] == null ? defaultValue : (int)arr.list[i].n;
		}
		return returnVal;
	}

	public static string[] getStringArray(JSONObject obj, string key, string defaultValue)
	{
		if (!obj.HasField(key))
		{
			return new string[0];
		}

		JSONObject arr = obj[key];
		string[] returnVal = new string[arr.list.Count];
		for (int i = 0; i < returnVal.Length; i++)
		{
			string s = arr.list[i] == null ? null : arr.list[i].str;
			returnVal[i] = s == null ? defaultValue : s;
		}
		return returnVal;
	}
}
