/*
 * A ship's flight numbers from the "shipstat" table, named by a ship's "stat" field: health,
 * energy, weapon damage, bonus damage, weapon cooldown and recharge rate, and cargo room.
 */
using UnityEngine;

public class ShipStat : GameData
{
	public const string TYPE = "shipstat";

	public float health;
	public float maxEnergy;
	public float damage;
	public float bonusDamageAmout;
	public float weaponCooldown;
	public float weaponRechargeRate;
	public int maxCargo;

	public ShipStat(string id, JSONObject obj) : base(id, obj)
	{
		health = JSONUtils.getFloat(obj, "health", 0f);
		maxEnergy = JSONUtils.getFloat(obj, "maxEnergy", 0f);
		damage = JSONUtils.getFloat(obj, "damage", 0f);
		bonusDamageAmout = JSONUtils.getFloat(obj, "bonusDamageAmout", 0f);
		weaponCooldown = JSONUtils.getFloat(obj, "weaponCooldown", 0f);
		weaponRechargeRate = JSONUtils.getFloat(obj, "weaponRechargeRate", 0f);
		maxCargo = JSONUtils.getInt(obj, "maxCargo", 0);
	}

	/// GET METHODS

	public static ShipStat get (string key)
	{
		return getData(TYPE, key) as ShipStat;
	}
}
