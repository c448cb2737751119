/*
 * Lines spoken in flight and shown while loading, read on first use from Resources/Dialog/en: a
 * JSON object of categories, each mapping a key to one line or to a list of lines. d gives the line,
 * or one line of the list at random. Mission lines are kept under the category "mission_" plus the
 * story id, with one key per MissionDialog value.
 */
using UnityEngine;

public class Dialog
{
	public enum MissionDialog { fail }

	const string PATH = "Dialog/en";

	private static JSONObject lines;

	public static string d(string category, string key)
	{
		if (lines == null)
		{
			TextAsset asset = Resources.Load(PATH, typeof(TextAsset)) as TextAsset;
			lines = new JSONObject(asset.text);
		}

		if (!lines.HasField(category) || !lines[category].HasField(key))
		{
			Debug.LogError("Missing dialog " + category + "/" + key);
			return key;
		}

		JSONObject line = lines[category][key];
		if (line.list != null && line.list.Count > 0)
		{
			line = line.list[Random.Range(0, line.list.Count)];
		}
		return line.str;
	}
}
