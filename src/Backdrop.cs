/*
 * A backdrop entry from the "backdrop" table. It is unlocked per player by the key
 * "unlock_backdrop_" plus its id, or it is always available when isFree is set. It can also pick a
 * different unlocked backdrop at random.
 */
using UnityEngine;

public class Backdrop : GameData
{
	public const string TYPE = "backdrop";
	public const string FILE = "backdrop";
	private const string UNLOCK_PREFIX = "unlock_backdrop_";

	public string prefab;
	public string name;
	public int zoneNumber;
	public bool isFree;

	public Backdrop(string id, JSONObject obj) : base(id, obj)
	{
		prefab = JSONUtils.getString(obj, "prefab", string.Empty);
		name = Loc.c(JSONUtils.getString(obj, "name", string.Empty));
		zoneNumber = JSONUtils.getInt(obj, "zoneNumber", 0);
		isFree = JSONUtils.getBool(obj, "isFree", false);
	}

	public bool playerHasUnlocked(Player player)
	{
		// Free backdrops count as unlocked without any stored flag. Granting one still writes the
		// flag.
		return isFree || player.checkUnlock(UNLOCK_PREFIX+id);
	}

	public void playerGrantBackrop(Player player)
	{
		player.setUnlock(UNLOCK_PREFIX+id, true);
	}

	/// GET METHODS
	
	public static Backdrop get (string key)
	{
		return getData(TYPE, key) as Backdrop;
	}
	
	public static string[] getAllKeys()
	{
		return getKeys(TYPE);
	}

	public static string getRandomNewKey(Player player, string oldKey)
	{
		string[] keys = getAllKeys();
		string key = oldKey;

		bool found = false;
		// Draws keys at random until it finds one that differs from oldKey and is unlocked. At
		// least one such backdrop must exist, because the loop only exits when it finds one.
		while (!found)
		{
			var ranKey = keys[UnityEngine.Random.Range(0, keys.Length)];
			var background = Backdrop.get (ranKey);
			if (ranKey != oldKey && background.playerHasUnlocked (player)) 
			{
				key = ranKey;
				found = true;
			}
		}

		return key;
	}
}
