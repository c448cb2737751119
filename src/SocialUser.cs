using System;
using System.Collections.Generic;
using UnityEngine;

public class SocialUser
{
	public string id;
	public string firstName;
	public string picture;
	public bool friend;
	public int highScoreWeekly;
	public int distanceWeekly;
	public void setScore(LeaderboardManager.Type type, int score) { }
	public int getScore(LeaderboardManager.Type type) { throw new NotImplementedException(); }
	public string getScoreString(LeaderboardManager.Type type) { throw new NotImplementedException(); }
	public void newScore(int score) { }
	public void newDistance(int distance) { }
	public static SocialUser getCurrent() { throw new NotImplementedException(); }
	public static void buildCurrent() { }
	public static void updateCurrent() { }
	public static bool exists(string id) { throw new NotImplementedException(); }
	public static SocialUser get(string id) { throw new NotImplementedException(); }
	public static void add(SocialUser user) { }
	public static int getNumActiveFriends() { throw new NotImplementedException(); }
}
