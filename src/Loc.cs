/*
 * Localised text. The strings live in one JSON object of key to text in Resources/Loc/en, read on
 * first use. t looks up an interface string and fills its placeholders: the replacements come in
 * pairs of name and value, and each {NAME} in the text becomes its value. c looks up a content
 * string named in a data table; a key the file lacks is itself the text.
 */
using UnityEngine;
using System.Collections.Generic;

public static class Loc
{
	const string PATH = "Loc/en";

	private static Dictionary<string, string> strings;

	public static string c(string key)
	{
		load();
		string text;
		return strings.TryGetValue(key, out text) ? text : key;
	}

	public static string t(string key, params string[] replacements)
	{
		load();
		string text;
		if (!strings.TryGetValue(key, out text))
		{
			Debug.LogError("Missing text for " + key);
			text = key;
		}

		for (int i = 0; i + 1 < replacements.Length; i += 2)
		{
			text = text.Replace("{" + replacements[i] + "}", replacements[i + 1]);
		}
		return text;
	}

	private static void load()
	{
		if (strings == null)
		{
			TextAsset asset = Resources.Load(PATH, typeof(TextAsset)) as TextAsset;
			JSONObject data = new JSONObject(asset.text);
			strings = new Dictionary<string, string>();
			for (int i = 0; i < data.keys.Count; i++)
			{
				strings[data.keys[i]] = data.list[i].str;
			}
		}
	}
}
