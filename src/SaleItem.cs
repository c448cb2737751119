/*
 * A store package from the "saleItem" table: its store sku, price, whether a restore grants it
 * again, and the Reward it gives. Each purchase gives the reward and sets the unlock flag
 * "purchased_" plus its id.
 */
using UnityEngine;

public class SaleItem : GameData
{
	public const string TYPE = "saleItem";
	private const string PREFIX = "purchased_";

	public string android_sku;
	public float cost;
	public bool restorable;
	public Reward rewards;

	public SaleItem(string id, JSONObject obj) : base(id, obj)
	{
		android_sku = JSONUtils.getString(obj, "android_sku", string.Empty);
		cost = JSONUtils.getFloat(obj, "cost", 0f);
		restorable = JSONUtils.getBool(obj, "restorable", false);
		rewards = new Reward(obj["rewards"]);
	}

	public void rewardPlayer(Player player)
	{
		rewards.playerReward(player, "purchase", id);
		player.setUnlock(PREFIX+id, true);
	}

	public bool playerHasPurchased(Player player)
	{
		return player.checkUnlock(PREFIX+id);
	}

	/// GET METHODS

	public static SaleItem get (string key)
	{
		return getData(TYPE, key) as SaleItem;
	}

	public static string[] getAllKeys()
	{
		return getKeys(TYPE);
	}
}
