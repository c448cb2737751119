/*
 * Holds the whole "constants" JSON object and reads single values from it by key as string, int or
 * float.
 */
using UnityEngine;

public class Constants
{
	public const string FILE = "constants";

	private static JSONObject constants;

	public Constants ()
	{
	}

	public static void parse(JSONObject data)
	{
		constants = data;
	}

	public static string getString(string key)
	{
		// Each getter calls GameData.load first, which fills the constants on the first access. A
		// missing key then fails at the indexer.
		GameData.load();
		return constants[key].str;
	}

	public static int getInt(string key)
	{
		GameData.load();
		// Cast to int truncates toward zero, so a stored 2.9 reads as 2.
		return (int)constants[key].n;
	}

	public static float getFloat(string key)
	{
		GameData.load();
		return constants[key].n;
	}
}
