/*
 * Score and credit multipliers from the "multiplier" table. Each row has a type, the stars needed
 * for it and its amount. A player's score stars are the stars earned through jobs, the credit stars
 * the crew's level-ups; the multiplier in force is the best row of the type for the stars counted
 * at the player's last update, kept in the counter "multiplier_stars_" plus the type, so a bar can
 * show the stars gained since.
 */
using UnityEngine;

public class Multiplier : GameData
{
	public const string TYPE = "multiplier";
	private const string STARS_PREFIX = "multiplier_stars_";

	public enum Type { Score, Credits }

	public Type type;
	public int stars;
	public float amount;

	public Multiplier(string id, JSONObject obj) : base(id, obj)
	{
		type = (Type)System.Enum.Parse(typeof(Type), JSONUtils.getString(obj, "type", "Score"));
		stars = JSONUtils.getInt(obj, "stars", 0);
		amount = JSONUtils.getFloat(obj, "amount", 1f);
	}

	/// <summary>
	/// The row of the same type that needs the fewest stars above this one. The top row is its own
	/// next.
	/// </summary>
	public Multiplier getNext()
	{
		Multiplier next = this;
		foreach (string key in getAllKeys())
		{
			Multiplier m = get(key);
			if (m.type == type && m.stars > stars && (next == this || m.stars < next.stars))
			{
				next = m;
			}
		}
		return next;
	}

	public string getAmountAsString()
	{
		return "x" + amount.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);
	}

	/// GET METHODS

	public static Multiplier get (string key)
	{
		return getData(TYPE, key) as Multiplier;
	}

	public static string[] getAllKeys()
	{
		return getKeys(TYPE);
	}

	/// <summary>
	/// The key of the row of this type with the most stars not above the given count. The table
	/// must hold a row of each type for zero stars.
	/// </summary>
	public static string getMultiplierForStars(Type type, int stars)
	{
		Multiplier best = null;
		foreach (string key in getAllKeys())
		{
			Multiplier m = get(key);
			if (m.type == type && m.stars <= stars && (best == null || m.stars > best.stars))
			{
				best = m;
			}
		}
		return best.id;
	}

	public static Multiplier playerGetMultiplier(Player player, Type type)
	{
		return get(getMultiplierForStars(type, player.getCounter(STARS_PREFIX + type)));
	}

	public static int playerGetStars(Player player, Type type)
	{
		return player.getCounter(type == Type.Credits ? CrewMember.TOTAL_LEVELS : Job.STARS);
	}

	public static void playerUpdateMutliplier(Player player, Type type)
	{
		player.setCounter(STARS_PREFIX + type, playerGetStars(player, type));
	}
}
