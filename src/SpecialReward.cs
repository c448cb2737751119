/*
 * A named reward from the "reward" table, given outside the store: its text and the Reward it
 * pays.
 */
using UnityEngine;

public class SpecialReward : GameData
{
	public const string TYPE = "reward";

	public string name;
	public Reward rewards;

	public SpecialReward(string id, JSONObject obj) : base(id, obj)
	{
		name = Loc.c(JSONUtils.getString(obj, "name", string.Empty));
		rewards = new Reward(obj["rewards"]);
	}

	public void playerReward(Player player)
	{
		rewards.playerReward(player, "special_reward", id);
	}

	/// GET METHODS

	public static SpecialReward get (string key)
	{
		return getData(TYPE, key) as SpecialReward;
	}

	public static string[] getAllKeys()
	{
		return getKeys(TYPE);
	}
}
