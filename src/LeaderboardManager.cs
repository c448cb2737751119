using System;
using System.Collections.Generic;
using UnityEngine;

public class LeaderboardManager
{
	public enum Type { Score, Distance, ScoreWeekly, DistanceWeekly }
	public static void create() { }
	public static DateTime getWeekStart() { throw new NotImplementedException(); }
	public static DateTime getWeekEnd() { throw new NotImplementedException(); }
	public static int getWeekLength() { throw new NotImplementedException(); }
	public void setData(ILeaderboardData data) { }
	public bool isAvailable() { throw new NotImplementedException(); }
	public string getAvailabilityMessage() { throw new NotImplementedException(); }
	public void load() { }
	public bool isReady() { throw new NotImplementedException(); }
	public void reset() { }
	public List<SocialUser> getSortedScoreList(Type type) { throw new NotImplementedException(); }
	public void logScore(int score) { }
	public void logDistance(int distance) { }
	public void loadHistoricalData() { }
	public void recordHistoricalData(Type type, LeaderboardSnapshot snapshot) { }
	public bool historicalDataReady(Type type) { throw new NotImplementedException(); }
	public LeaderboardSnapshot getHistoricalData(Type type) { throw new NotImplementedException(); }
	public bool timeRewardsComplete() { throw new NotImplementedException(); }
}
