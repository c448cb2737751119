/*
 * A ship from the "spaceship" table: its model prefab, crew slots, flight numbers (the ShipStat
 * named by stat), bonus texts and default colours. A free ship is owned by everyone; another is
 * owned once the unlock flag "ship_" plus its id is set (a store package grants it). Owning a ship
 * gives its fleet bonus. The chosen colours are kept on the Player under the ship id plus
 * "_primary" or "_secondary".
 */
using UnityEngine;

public class Spaceship : GameData
{
	public const string TYPE = "spaceship";
	private const string PREFIX = "ship_";

	public string prefab;
	public int crew;
	public string stat;
	public bool isFree;
	public string fleetBonusName;
	public string fleetBonusDescription;
	public string shipBonusDescription;

	private int[] primaryColor;
	private int[] secondaryColor;

	public Spaceship(string id, JSONObject obj) : base(id, obj)
	{
		prefab = JSONUtils.getString(obj, "prefab", string.Empty);
		crew = JSONUtils.getInt(obj, "crew", 0);
		stat = JSONUtils.getString(obj, "stat", string.Empty);
		isFree = JSONUtils.getBool(obj, "isFree", false);
		fleetBonusName = Loc.c(JSONUtils.getString(obj, "fleetBonusName", string.Empty));
		fleetBonusDescription = Loc.c(JSONUtils.getString(obj, "fleetBonusDescription", string.Empty));
		shipBonusDescription = Loc.c(JSONUtils.getString(obj, "shipBonusDescription", string.Empty));
		primaryColor = JSONUtils.getIntArray(obj, "primaryColor", 0);
		secondaryColor = JSONUtils.getIntArray(obj, "secondaryColor", 0);
	}

	public bool playerHasShip(Player player)
	{
		return isFree || player.checkUnlock(PREFIX+id);
	}

	public bool playerHasFleetBonus(Player player)
	{
		return playerHasShip(player);
	}

	public void setPrimaryColor(Player player, ShipColor color)
	{
		player.setShipColor(id+"_primary", color.id);
	}

	public void setSecondaryColor(Player player, ShipColor color)
	{
		player.setShipColor(id+"_secondary", color.id);
	}

	/// <summary>
	/// The colour the player chose, or the ship's default colour when none or "default" was
	/// chosen.
	/// </summary>
	public Color getPlayerPrimaryColor(Player player)
	{
		string colorId = player.getShipColor(id+"_primary");
		return colorId.Length == 0 || colorId == ShipColor.DEFAULT ? getDefaultPrimaryColor() : ShipColor.get(colorId).toColor();
	}

	public Color getPlayerSecondaryColor(Player player)
	{
		string colorId = player.getShipColor(id+"_secondary");
		return colorId.Length == 0 || colorId == ShipColor.DEFAULT ? getDefaultSecondaryColor() : ShipColor.get(colorId).toColor();
	}

	public Color getDefaultPrimaryColor()
	{
		return toColor(primaryColor);
	}

	public Color getDefaultSecondaryColor()
	{
		return toColor(secondaryColor);
	}

	private static Color toColor(int[] rgb)
	{
		return new Color(rgb[0] / 255f, rgb[1] / 255f, rgb[2] / 255f, 1f);
	}

	/// GET METHODS

	public static Spaceship get (string key)
	{
		return getData(TYPE, key) as Spaceship;
	}

	public static string[] getAllKeys()
	{
		return getKeys(TYPE);
	}

	public static Spaceship getPlayerCurrentShip(Player player)
	{
		return get(player.getSelectedShip());
	}
}
