/*
 * A finished leaderboard of one type over one past week: each player's score by id, and which of
 * them are friends. Places count from 1, best first; players on the same score keep the order in
 * which they were added.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class LeaderboardSnapshot
{
	public readonly LeaderboardManager.Type type;

	private List<string> ids = new List<string>();
	private Dictionary<string, int> scores = new Dictionary<string, int>();
	private HashSet<string> friends = new HashSet<string>();

	public LeaderboardSnapshot(LeaderboardManager.Type type, DateTime start, DateTime end)
	{
		this.type = type;
	}

	public void addScore(string userId, int score, bool isFriend)
	{
		if (!scores.ContainsKey(userId))
		{
			ids.Add(userId);
		}
		scores[userId] = score;
		if (isFriend)
		{
			friends.Add(userId);
		}
	}

	public int getScore(string userId)
	{
		int score;
		scores.TryGetValue(userId, out score);
		return score;
	}

	public List<string> getSortedList()
	{
		return ids.OrderByDescending(id => scores[id]).ToList();
	}

	public int getPlayerPlace()
	{
		return getSortedList().IndexOf(SocialUser.CURRENT_ID) + 1;
	}

	public int getNumFriends()
	{
		return friends.Count;
	}
}
