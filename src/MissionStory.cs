/*
 * A story told with a mission, from the "missionStory" table: the character who tells it. Its
 * lines are in the Dialog file under "mission_" plus its id.
 */
using UnityEngine;

public class MissionStory : GameData
{
	public const string TYPE = "missionStory";

	public string character;

	public MissionStory(string id, JSONObject obj) : base(id, obj)
	{
		character = JSONUtils.getString(obj, "character", string.Empty);
	}

	/// GET METHODS

	public static MissionStory get (string key)
	{
		return getData(TYPE, key) as MissionStory;
	}
}
