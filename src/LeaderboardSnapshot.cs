using System;
using System.Collections.Generic;
using UnityEngine;

public class LeaderboardSnapshot
{
	public LeaderboardSnapshot(LeaderboardManager.Type type, DateTime start, DateTime end) { }
	public void addScore(string userId, int score, bool isFriend) { }
	public int getScore(string userId) { throw new NotImplementedException(); }
	public List<string> getSortedList() { throw new NotImplementedException(); }
	public int getPlayerPlace() { throw new NotImplementedException(); }
	public int getNumFriends() { throw new NotImplementedException(); }
}
