using System;
using System.Collections.Generic;
using UnityEngine;

public static class GameState
{
	public static bool preflight;
	public static bool alive;
	public static string tutorial;
	public static bool tutorialComplete;
	public static string backdrop;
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
	public static string[] activeCrew;
	public static void reset() { }
	public static void doContinue() { }
	public static int getContinueCost() { throw new NotImplementedException(); }
	public static void addScore(int amount) { }
	public static void addCoins(int amount) { }
	public static int getScore() { throw new NotImplementedException(); }
	public static float getScoreMultiplier() { throw new NotImplementedException(); }
	public static int getCoins() { throw new NotImplementedException(); }
	public static int getCoinsMultiplied() { throw new NotImplementedException(); }
	public static int getCoinsFinal() { throw new NotImplementedException(); }
	public static int getGalaxyNum() { throw new NotImplementedException(); }
	public static void addToCounter(CounterJob.Type counter, int amount) { }
	public static void regenEnergy(float amount) { }
	public static void spendEnergy(float amount) { }
	public static void startPowerup(string powerupId, float duration) { }
	public static bool isPowerupActive(string powerupId) { throw new NotImplementedException(); }
	public static float getPowerupRemaining(string powerupId) { throw new NotImplementedException(); }
	public static void startBonus(Powerup.Type bonus, float duration) { }
	public static bool isBonusActive(Powerup.Type bonus) { throw new NotImplementedException(); }
}
