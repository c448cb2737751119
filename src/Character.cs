/*
 * Character entry from the "character" table. Its name is passed through Loc.c, and its JSON uses
 * the snake_case fields portrait_texture and social_npc.
 */
using UnityEngine;

public class Character : GameData
{
	public const string TYPE = "character";
	public const string FILE = "character";
	
	public string sprite;
	public string name;
	public string portraitTexture;
	public bool socialNPC;
	public Character(string id, JSONObject obj) : base(id, obj)
	{
		sprite = JSONUtils.getString(obj, "sprite", string.Empty);
		name = Loc.c(JSONUtils.getString(obj, "name", string.Empty));
		// Logs the raw name key before localisation.
		Debug.Log(JSONUtils.getString(obj, "name", string.Empty));
		portraitTexture = JSONUtils.getString(obj, "portrait_texture", string.Empty);
		socialNPC = JSONUtils.getBool(obj, "social_npc", false);
	}
	
	/// GET METHODS

	public static Character get (string key)
	{
		return getData(TYPE, key) as Character;
	}
	
	public static string[] getAllKeys()
	{
		return getKeys(TYPE);
	}
}
