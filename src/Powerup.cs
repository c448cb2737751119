/*
 * A powerup from the "powerup" table. It belongs to the crew member named by requiredCrew and is
 * unlocked when that member is hired. Its level is kept in the counter "powerup_level_" plus its
 * id; each level adds durationIncrement seconds to its duration. costs[n] is the credit price of
 * level n+1, and crewLevels[n] the crew member's level (from 0) that level n+1 needs.
 */
using UnityEngine;

public class Powerup : GameData
{
	public const string TYPE = "powerup";
	private const string LEVEL = "powerup_level_";

	public enum Type { EnergyRecharge, ExtraDamage }

	public Type type;
	public string name;
	public string description;
	public string icon;
	public string requiredCrew;
	public float duration;
	public float durationIncrement;

	private int[] costs;
	private int[] crewLevels;

	public Powerup(string id, JSONObject obj) : base(id, obj)
	{
		type = (Type)System.Enum.Parse(typeof(Type), JSONUtils.getString(obj, "type", string.Empty));
		name = Loc.c(JSONUtils.getString(obj, "name", string.Empty));
		description = Loc.c(JSONUtils.getString(obj, "description", string.Empty));
		icon = JSONUtils.getString(obj, "icon", string.Empty);
		requiredCrew = JSONUtils.getString(obj, "requiredCrew", string.Empty);
		duration = JSONUtils.getFloat(obj, "duration", 0f);
		durationIncrement = JSONUtils.getFloat(obj, "durationIncrement", 0f);
		costs = JSONUtils.getIntArray(obj, "costs", 0);
		crewLevels = JSONUtils.getIntArray(obj, "crewLevels", 0);
	}

	public float getPlayerDuration(Player player)
	{
		return duration + durationIncrement * getPlayerLevel(player);
	}

	public int getPlayerLevel(Player player)
	{
		return player.getCounter(LEVEL+id);
	}

	/// <summary>
	/// The highest level the crew member's current level allows, or 0 while the member isn't
	/// hired.
	/// </summary>
	public int getPlayerUpgradesAvailable(Player player)
	{
		int available = 0;
		if (playerHasUnlocked(player))
		{
			int crewLevel = CrewMember.get(requiredCrew).playerCurrentLevel(player);
			while (available < getMaxLevel() && getCrewLevelRequired(available+1) <= crewLevel)
			{
				available++;
			}
		}
		return available;
	}

	public int getMaxLevel()
	{
		return costs.Length;
	}

	/// <summary>
	/// The price of the next level; at the top level, the price of the last one.
	/// </summary>
	public int getPlayerNextLevelCost(Player player)
	{
		return costs[Mathf.Min(getPlayerLevel(player), costs.Length-1)];
	}

	/// <summary>
	/// level runs from 1 to getMaxLevel().
	/// </summary>
	public int getCrewLevelRequired(int level)
	{
		return crewLevels[level-1];
	}

	public bool playerHasUnlocked(Player player)
	{
		return CrewMember.get(requiredCrew).hasPlayerHired(player);
	}

	/// <summary>
	/// Raises the level by one when the crew allows it and the credits are spent.
	/// </summary>
	public void playerUpgrade(Player player)
	{
		int level = getPlayerLevel(player);
		if (level < getPlayerUpgradesAvailable(player)
		    && Economy.spendCredits(player, getPlayerNextLevelCost(player), "upgrade_powerup", "upgrade_powerup_"+id))
		{
			player.setCounter(LEVEL+id, level+1);
		}
	}

	/// GET METHODS

	public static Powerup get (string key)
	{
		return getData(TYPE, key) as Powerup;
	}

	public static string[] getAllKeys()
	{
		return getKeys(TYPE);
	}

	/// <summary>
	/// The powerup of this crew member, or an empty string when the member has none.
	/// </summary>
	public static string getIdForCrew(string crewId)
	{
		foreach (string key in getAllKeys())
		{
			if (get(key).requiredCrew == crewId)
			{
				return key;
			}
		}
		return string.Empty;
	}
}
