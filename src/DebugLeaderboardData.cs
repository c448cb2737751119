/*
 * Offline leaderboard source whose only entries are the computer players from NPCManager; scores
 * posted to it are only logged. loadHistoricalData builds last week's weekly-score snapshot from
 * the current player's stored last-week high score plus the NPC scores, and hands it to the
 * leaderboard manager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DebugLeaderboardData : ILeaderboardData
{
	private static int distanceCounter = 1;
	private bool loaded = false;
	private List<SocialUser> userData;

	public void load(){
		// load fills the list only once; reset clears just the flag, so the next load rebuilds the
		// list from current NPC data.
		if(!loaded){
			userData = new List<SocialUser>();
			userData.AddRange(NPCManager.getNPCS());
			loaded = true;
		}
	}
	public void reset(){
		loaded = false;
	}
	public string getAvailabilityMessage(){
		return "Something is wrong!";
	}

	public bool isLoaded(){
		return loaded;
	}
	public bool isAvailable(){
		return true;
	}

	public List<SocialUser> getLeaderboardData(){
		// Returns a copy, so callers can sort or edit it without changing the stored list.
		return new List<SocialUser>(userData);
	}
	public void logScore(int score){
		Debug.Log("Pretending to log Leaderboard Score: "+score);
	}
	public void logDistance(int distance){
		Debug.Log("Pretending to log Leaderboard Distance: "+distance);
	}

	public void loadHistoricalData(){
		List<SocialUser> list = NPCManager.getNPCS();

		DateTime nextWeek = LeaderboardManager.getWeekStart();
		// Example: if the current week starts on day D and the week length is 7, the snapshot
		// covers D minus 7 days up to D.
		DateTime lastWeek =  nextWeek.AddDays(-LeaderboardManager.getWeekLength());

		LeaderboardSnapshot snapshot = new LeaderboardSnapshot(LeaderboardManager.Type.ScoreWeekly, lastWeek, nextWeek);
		// "current_user_id" is the key the leaderboard code uses for the local player, the same
		// key the online snapshot path uses.
		snapshot.addScore("current_user_id", Player.getCurrent().getLastWeekHighScore(), false);
		NPCManager.addNPCScoresToSnapshot(snapshot);

		GlobalState.leaderboardManager.recordHistoricalData(LeaderboardManager.Type.ScoreWeekly, snapshot);
	}
}
