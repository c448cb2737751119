/*
 * What a store package or a special reward gives: credits, premium currency and unlock flags, read
 * from a "rewards" object of a data row. Two of the flags are premium boosts: "credit_doubler"
 * multiplies a flight's credits and "xp_doubler" the crew experience, by the constants
 * "premiumCreditMultiplier" and "premiumXPMultiplier".
 */
using UnityEngine;

public class Reward
{
	public enum Type { credits, premium }

	public const string CREDIT_DOUBLER = "credit_doubler";
	public const string XP_DOUBLER = "xp_doubler";

	public int credits;
	public int premium;
	public string[] unlocks;

	public Reward(JSONObject obj)
	{
		credits = JSONUtils.getInt(obj, "credits", 0);
		premium = JSONUtils.getInt(obj, "premium", 0);
		unlocks = JSONUtils.getStringArray(obj, "unlocks", string.Empty);
	}

	/// <summary>
	/// True when this currency is all the reward gives.
	/// </summary>
	public bool onlyReward(Type type)
	{
		bool other = type == Type.credits ? premium > 0 : credits > 0;
		return getAmount(type) > 0 && !other && unlocks.Length == 0;
	}

	public int getAmount(Type type)
	{
		return type == Type.credits ? credits : premium;
	}

	public void playerReward(Player player, string source, string package)
	{
		Economy.addCredits(player, credits, source, package);
		Economy.addPremium(player, premium, source, package);
		foreach (string unlock in unlocks)
		{
			player.setUnlock(unlock, true);
		}
	}

	public static float getPremiumCreditMultiplier(Player player)
	{
		return player.checkUnlock(CREDIT_DOUBLER) ? Constants.getFloat("premiumCreditMultiplier") : 1f;
	}

	public static float getPremiumXPMultiplier(Player player)
	{
		return player.checkUnlock(XP_DOUBLER) ? Constants.getFloat("premiumXPMultiplier") : 1f;
	}
}
