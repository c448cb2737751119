/*
 * A paint colour from the "ShipColor" table: its rgb (0 to 255) and its premium price. The
 * colour "default" stands for each ship's own colours and is always owned, as is any colour that
 * costs nothing; others are bought once, setting the unlock flag "color_" plus its id.
 */
using UnityEngine;

public class ShipColor : GameData
{
	public const string TYPE = "ShipColor";
	public const string DEFAULT = "default";
	private const string PREFIX = "color_";

	public int cost;
	private int[] rgb;

	public ShipColor(string id, JSONObject obj) : base(id, obj)
	{
		cost = JSONUtils.getInt(obj, "cost", 0);
		rgb = JSONUtils.getIntArray(obj, "rgb", 0);
	}

	public Color toColor()
	{
		return new Color(rgb[0] / 255f, rgb[1] / 255f, rgb[2] / 255f, 1f);
	}

	public bool playerHasPurchased(Player player)
	{
		return id == DEFAULT || cost <= 0 || player.checkUnlock(PREFIX+id);
	}

	public void playerPurchase(Player player)
	{
		if (!playerHasPurchased(player) && Economy.spendPremium(player, cost, "buy_color", "buy_color_"+id))
		{
			player.setUnlock(PREFIX+id, true);
		}
	}

	/// GET METHODS

	public static ShipColor get (string key)
	{
		return getData(TYPE, key) as ShipColor;
	}

	public static string[] getAllKeys()
	{
		return getKeys(TYPE);
	}
}
