/*
 * The state of the flight in progress: whether the ship is still before its start (preflight) or
 * alive, the sector, distance and speed, health, weapon energy and cargo room, the crew flying,
 * the score and coins picked up (with the player's multipliers at the run's start on top), the
 * powerups and bonuses running, the job counters and the continues bought. reset() starts a new
 * run with the flight numbers of the player's ship (its ShipStat) and the player's multipliers;
 * the scene's own values (tutorial, sector, speed, backdrop) are kept, as the flight scene sets
 * them when it loads.
 */
using UnityEngine;
using System.Collections.Generic;

public static class GameState
{
	private const int CONTINUE_COST = 2;

	public static bool preflight = true;
	public static bool alive;
	public static string tutorial = string.Empty;
	public static bool tutorialComplete;
	public static string backdrop = string.Empty;
	public static int sector;
	public static float distance;
	public static float speed;
	public static float speedBoost;
	public static float health;
	public static float energy;
	public static float maxEnergy;
	public static int maxCargo;
	public static float damage;
	public static float bonusDamageAmout;
	public static float weaponCooldown;
	public static float weaponRechargeRate;
	public static string[] activeCrew = new string[0];

	private static int score;
	private static int coins;
	private static int continues;
	private static float scoreMultiplier = 1f;
	private static float creditMultiplier = 1f;
	// the time (Time.time) at which each powerup and bonus runs out
	private static Dictionary<string, float> powerups = new Dictionary<string, float>();
	private static Dictionary<Powerup.Type, float> bonuses = new Dictionary<Powerup.Type, float>();
	// the job counters of this run (CounterJob)
	private static Dictionary<CounterJob.Type, int> counters = new Dictionary<CounterJob.Type, int>();

	public static void reset()
	{
		Player player = Player.getCurrent();
		ShipStat stat = getShipStat(player);
		preflight = true;
		alive = true;
		tutorialComplete = false;
		distance = 0f;
		speedBoost = 0f;
		health = stat.health;
		maxEnergy = stat.maxEnergy;
		energy = maxEnergy;
		maxCargo = stat.maxCargo;
		damage = stat.damage;
		bonusDamageAmout = stat.bonusDamageAmout;
		weaponCooldown = stat.weaponCooldown;
		weaponRechargeRate = stat.weaponRechargeRate;
		activeCrew = CrewMember.getCurrentCrew(player);
		score = 0;
		coins = 0;
		continues = 0;
		scoreMultiplier = Multiplier.playerGetMultiplier(player, Multiplier.Type.Score).amount;
		creditMultiplier = Multiplier.playerGetMultiplier(player, Multiplier.Type.Credits).amount;
		powerups.Clear();
		bonuses.Clear();
		counters.Clear();
	}

	/// <summary>
	/// Pays for a continue in premium and brings the ship back to full health. Each continue of a
	/// run costs twice the one before.
	/// </summary>
	public static void doContinue()
	{
		Player player = Player.getCurrent();
		if (Economy.spendPremium(player, getContinueCost(), "continue", "continue"))
		{
			continues++;
			health = getShipStat(player).health;
			alive = true;
		}
	}

	private static ShipStat getShipStat(Player player)
	{
		return ShipStat.get(Spaceship.getPlayerCurrentShip(player).stat);
	}

	public static int getContinueCost()
	{
		return CONTINUE_COST << continues;
	}

	public static void addScore(int amount)
	{
		score += amount;
	}

	public static void addCoins(int amount)
	{
		coins += amount;
	}

	/// <summary>
	/// The points picked up plus the distance flown in parsecs, times the player's score multiplier.
	/// </summary>
	public static int getScore()
	{
		int parsecs = (int)(distance * Constants.getFloat("distanceScale"));
		return (int)((score + parsecs) * getScoreMultiplier());
	}

	public static float getScoreMultiplier()
	{
		return scoreMultiplier;
	}

	public static int getCoins()
	{
		return coins;
	}

	public static int getCoinsMultiplied()
	{
		return (int)(coins * creditMultiplier);
	}

	/// <summary>
	/// The multiplied coins plus what the premium credit doubler adds on the coins picked up.
	/// </summary>
	public static int getCoinsFinal()
	{
		float premiumMultiplier = Reward.getPremiumCreditMultiplier(Player.getCurrent());
		return getCoinsMultiplied() + (int)(coins * (premiumMultiplier - 1f));
	}

	public static int getGalaxyNum()
	{
		GameSceneController gs = GameSceneController.find();
		int perZone = gs != null ? gs.sectorController.sectorsPerZone : 1;
		return sector / Mathf.Max(perZone, 1) + 1;
	}

	/// <summary>
	/// Counts on the player's counter of that name and on this run's.
	/// </summary>
	public static void addToCounter(CounterJob.Type counter, int amount)
	{
		Player player = Player.getCurrent();
		string key = counter.ToString();
		player.setCounter(key, player.getCounter(key) + amount);
		counters[counter] = getCounter(counter) + amount;
	}

	public static int getCounter(CounterJob.Type counter)
	{
		int value;
		counters.TryGetValue(counter, out value);
		return value;
	}

	public static void regenEnergy(float amount)
	{
		energy = Mathf.Min(maxEnergy, energy + amount);
	}

	public static void spendEnergy(float amount)
	{
		energy = Mathf.Max(0f, energy - amount);
	}

	public static void startPowerup(string powerupId, float duration)
	{
		powerups[powerupId] = Time.time + duration;
	}

	public static bool isPowerupActive(string powerupId)
	{
		return getPowerupRemaining(powerupId) > 0f;
	}

	public static float getPowerupRemaining(string powerupId)
	{
		float end;
		return powerups.TryGetValue(powerupId, out end) ? Mathf.Max(0f, end - Time.time) : 0f;
	}

	public static void startBonus(Powerup.Type bonus, float duration)
	{
		bonuses[bonus] = Time.time + duration;
	}

	public static bool isBonusActive(Powerup.Type bonus)
	{
		float end;
		return bonuses.TryGetValue(bonus, out end) && end > Time.time;
	}
}
