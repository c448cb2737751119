/*
 * Premium rewards for leaderboard placings from the "leaderboardReward" table. Each row is matched
 * by leaderboard name and place, and pays a base amount plus an amount per friend, up to a cap.
 */
using UnityEngine;

public class LeaderboardReward : GameData
{
	public const string TYPE = "leaderboardReward";
	public const string FILE = "leaderboardReward";
	
	/// <summary>
	/// Places above this share the reward row for place 4.
	/// </summary>
	const int MAX_PLACE = 4;
	
	public int baseReward;
	public int perFriendReward;
	public int maxReward;
	public string leaderboard;
	public int place;

	public LeaderboardReward(string id, JSONObject obj) : base(id, obj)
	{
		baseReward = JSONUtils.getInt(obj, "base", 0);
		perFriendReward = JSONUtils.getInt(obj, "perFriend", 0);
		maxReward = JSONUtils.getInt(obj, "max", 0);
		leaderboard = JSONUtils.getString(obj, "leaderboard", string.Empty);
		place = JSONUtils.getInt(obj, "place", 0);
		
	}
	
	public int getRewardAmount(int friends)
	{
		// With base 10, perFriend 5 and max 30, three friends give 25 and six friends give 30.
		return Mathf.Min(maxReward, baseReward + perFriendReward * friends);
	}
	
	public void playerReward(Player p, int friends)
	{
		int coins = getRewardAmount(friends);
		// Paid in premium currency. A total of zero or less adds nothing, because addPremium
		// rejects it.
		Economy.addPremium(p, coins, "leaderboardReward", id);
	}
	
	/// GET METHODS
	
	public static LeaderboardReward get (string key)
	{
		return getData(TYPE, key) as LeaderboardReward;
	}
	
	public static LeaderboardReward getLeaderboardPlace(LeaderboardManager.Type type, int place)
	{
		LeaderboardReward reward = null;
		place = Mathf.Min(place, MAX_PLACE);
		
		Debug.Log("Getting "+type+place);
		
		string[] allKeys = getAllKeys();
		foreach (var key in allKeys)
		{
			LeaderboardReward lr = LeaderboardReward.get(key);
			// The leaderboard field must equal the enum's name exactly. With no matching row the
			// result is null, so callers must check it.
			if (lr.leaderboard == type.ToString() && lr.place == place)
			{
				reward = lr;
				break;
			}
		}
		return reward;
	}
	
	public static string[] getAllKeys()
	{
		return getKeys(TYPE);
	}
}
