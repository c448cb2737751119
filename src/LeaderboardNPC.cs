/*
 * Fake leaderboard opponents from the "leaderboardNPC" table. Each produces a random score or
 * distance within its range, scaled by the player's current multiplier.
 */
using UnityEngine;

public class LeaderboardNPC : GameData
{
	public const string TYPE = "leaderboardNPC";
	public const string FILE = "leaderboardNPC";
	
	public int scoreMin;
	public int scoreMax;
	public int distanceMin;
	public int distanceMax;
	
	public LeaderboardNPC(string id, JSONObject obj) : base(id, obj)
	{
		scoreMin = JSONUtils.getInt(obj, "scoreMin", 0);
		scoreMax = JSONUtils.getInt(obj, "scoreMax", 0);
		distanceMin = JSONUtils.getInt(obj, "distanceMin", 0);
		distanceMax = JSONUtils.getInt(obj, "distanceMax", 0);
	}
	
	public int newScoreForPlayer(Player p)
	{
		Multiplier mult = Multiplier.playerGetMultiplier(p, Multiplier.Type.Score);
		
		// Range(int, int) excludes the maximum. With 1000 to 2000 and a multiplier of 1.5, scores
		// run from 1500 up to 2998, truncated to an int.
		return (int)(mult.amount * Random.Range(scoreMin, scoreMax));
	}
	
	public int newDistanceForPlayer(Player p)
	{
		// Distance is scaled by the Credits multiplier, not a distance-specific one.
		Multiplier mult = Multiplier.playerGetMultiplier(p, Multiplier.Type.Credits);
		
		return (int)(mult.amount * Random.Range(distanceMin, distanceMax));
	}
	
	/// GET METHODS
	
	public static LeaderboardNPC get (string key)
	{
		return getData(TYPE, key) as LeaderboardNPC;
	}
	
	public static string[] getAllKeys()
	{
		return getKeys(TYPE);
	}
}
