/*
 * The leaderboards: all-time and weekly score and distance, over one ILeaderboardData source set
 * with setData (online friends, or the computer players alone). create makes the global manager.
 * Scores and distances posted after a run go to the source, to the current player's own entry and
 * to the platform's secondary leaderboard. Weeks start on Monday at midnight, local time.
 * Last week's boards are asked of the source and kept by type as snapshots; the week's time
 * rewards are complete once they have been paid since the week began.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class LeaderboardManager
{
	public enum Type { Score, Distance, ScoreWeekly, DistanceWeekly }

	private const int WEEK_LENGTH = 7;

	private ILeaderboardData data;
	private Dictionary<Type, LeaderboardSnapshot> history = new Dictionary<Type, LeaderboardSnapshot>();

	public static void create()
	{
		GlobalState.leaderboardManager = new LeaderboardManager();
	}

	public static DateTime getWeekStart()
	{
		DateTime today = DateTime.Today;
		return today.AddDays(-(((int)today.DayOfWeek + 6) % WEEK_LENGTH));
	}

	public static DateTime getWeekEnd()
	{
		return getWeekStart().AddDays(getWeekLength());
	}

	public static int getWeekLength()
	{
		return WEEK_LENGTH;
	}

	public void setData(ILeaderboardData data)
	{
		this.data = data;
	}

	public bool isAvailable()
	{
		return data.isAvailable();
	}

	public string getAvailabilityMessage()
	{
		return data.getAvailabilityMessage();
	}

	public void load()
	{
		data.load();
	}

	public bool isReady()
	{
		return data.isLoaded();
	}

	public void reset()
	{
		data.reset();
	}

	/// <summary>
	/// The source's players and the current player, best first; ties keep the source's order.
	/// </summary>
	public List<SocialUser> getSortedScoreList(Type type)
	{
		List<SocialUser> users = data.getLeaderboardData();
		SocialUser me = SocialUser.getCurrent();
		if (!users.Contains(me))
		{
			users.Add(me);
		}
		return users.OrderByDescending(u => u.getScore(type)).ToList();
	}

	public void logScore(int score)
	{
		SocialUser.getCurrent().newScore(score);
		data.logScore(score);
		ISecondaryLeaderboard secondary = GlobalState.cheevos as ISecondaryLeaderboard;
		if (secondary != null)
		{
			secondary.logScore(score);
		}
	}

	public void logDistance(int distance)
	{
		SocialUser.getCurrent().newDistance(distance);
		data.logDistance(distance);
		ISecondaryLeaderboard secondary = GlobalState.cheevos as ISecondaryLeaderboard;
		if (secondary != null)
		{
			secondary.logDistance(distance);
		}
	}

	public void loadHistoricalData()
	{
		history.Clear();
		data.loadHistoricalData();
	}

	public void recordHistoricalData(Type type, LeaderboardSnapshot snapshot)
	{
		history[type] = snapshot;
	}

	public bool historicalDataReady(Type type)
	{
		return history.ContainsKey(type);
	}

	public LeaderboardSnapshot getHistoricalData(Type type)
	{
		LeaderboardSnapshot snapshot;
		history.TryGetValue(type, out snapshot);
		return snapshot;
	}

	public bool timeRewardsComplete()
	{
		return Player.getCurrent().getTimeStamp("leaderboard_reward", new DateTime(0)) >= getWeekStart();
	}
}
