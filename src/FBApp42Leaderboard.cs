/*
 * Friends leaderboard backed by App42's score-board service, keyed by Facebook user ids. load
 * fires four asynchronous rank queries: all-time score and distance, and this week's score and
 * distance. Each GetLeaderboardCallback feeds its rows into addData and then calls completeLoad,
 * which sets loaded once the counter reaches zero. Friend scores are kept on SocialUser records in
 * a list that also holds the NPC players. Posting uses SaveUserScore only while Facebook is logged
 * in with a token, and status and error text goes to TestScoreButton.msg and
 * SocialStatusText.errorText.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.shephertz.app42.paas.sdk.csharp;
using com.shephertz.app42.paas.sdk.csharp.game;

public class FBApp42Leaderboard : ILeaderboardData
{
	private const string APP_42_KEY = "YOUR_APP42_API_KEY";
	private const string APP_42_SECRET = "YOUR_APP42_SECRET_KEY";
	
	/// <summary>
	/// Row limit for the two all-time queries; the weekly queries ask for 10 rows.
	/// </summary>
	private const int NUM_TO_FETCH = 150;
	
	private bool loaded = false;
	private ScoreBoardService leaderboardService;
	private List<SocialUser> dataList;
	private int leaderboardsToLoad;

	public FBApp42Leaderboard(){
		// App42 is initialized here, so a constructed instance is ready to query. dataList starts
		// with the NPC players, so they appear even before any online data arrives.
		App42Log.SetDebug(true);
		App42API.Initialize(APP_42_KEY, APP_42_SECRET);
		leaderboardService = App42API.BuildScoreBoardService();
		dataList = new List<SocialUser>();
		dataList.AddRange(NPCManager.getNPCS());
	}

	public string getAvailabilityMessage(){
		string msg = string.Empty;
		// An empty result means the board is available. The checks run in the same order as
		// isAvailable, so the message names the first condition that fails.
		if(GlobalState.fb == null || !GlobalState.fb.isLoggedIn()){
			msg = Loc.t("leaderboard_fb_login");
		} else if(FB.AccessToken == null || FB.AccessToken.Length <= 0){
			msg = Loc.t("leaderboard_fb_bad_token");
		}
		return msg;
	}

	/// <summary>
	/// The counter is set to the four requests issued below. Results arrive in any order, and
	/// loaded turns true only after all four callbacks, success or failure, have called
	/// completeLoad.
	/// </summary>
	public void load(){
		//several leaderboards to load
		leaderboardsToLoad = 4;

		//All time HighScores
		leaderboardService.GetTopNRankersFromFacebook("high_score", 
		                                              FB.AccessToken,
		                                              NUM_TO_FETCH,
		                                              new GetLeaderboardCallback(this, LeaderboardManager.Type.Score));
		//All time Distance
		leaderboardService.GetTopNRankersFromFacebook("distance", 
		                                              FB.AccessToken,
		                                              NUM_TO_FETCH,
		                                              new GetLeaderboardCallback(this, LeaderboardManager.Type.Distance));

		//All weekly HighScores
		DateTime endDate = DateTime.Today.AddDays(2); //go to tommorow so utc translation always ends on the right date
		// The weekly window runs from the start of the current week to two days after today.
		DateTime startDate = LeaderboardManager.getWeekStart();

		//Convert to UTC to send to service
		startDate = TimeZone.CurrentTimeZone.ToUniversalTime(startDate);
		// Both bounds are sent in UTC. Example: in a UTC+2 zone, local midnight on the start day
		// becomes 22:00 UTC on the day before.
		endDate = TimeZone.CurrentTimeZone.ToUniversalTime(endDate);

		leaderboardService.GetTopNRankersFromFacebook("high_score",
		                                              FB.AccessToken,
		                                              startDate,
		                                              endDate,
		                                              10,
		                                              new GetLeaderboardCallback(this, LeaderboardManager.Type.ScoreWeekly));
		//All weekly Distance
		leaderboardService.GetTopNRankersFromFacebook("distance", 
		                                              FB.AccessToken,
		                                              startDate,
		                                              endDate,
		                                              10,
		                                              new GetLeaderboardCallback(this, LeaderboardManager.Type.DistanceWeekly));
	}
	public void reset(){
		loaded = false;
	}

	/// <summary>
	/// For a player who has ever signed in with Facebook, last week's score board is fetched online
	/// and turned into a snapshot by GetSnapshotCallback, but only while isAvailable holds;
	/// otherwise nothing is recorded. A player who never signed in gets a local snapshot built from
	/// their stored last-week high score plus the NPC scores.
	/// </summary>
	public void loadHistoricalData(){
		DateTime nextWeek = LeaderboardManager.getWeekStart();
		DateTime lastWeek =  nextWeek.AddDays(-LeaderboardManager.getWeekLength());

		// hasLoggedIn reads a flag saved on the player, not the live session. The flag is set
		// after user data loads and cleared on logout.
		if(FBSocialClient.hasLoggedIn()){
			if(isAvailable()){
				//several leaderboards to load
				leaderboardsToLoad = 4;
				leaderboardService.GetTopNRankersFromFacebook("high_score",
				                                              FB.AccessToken,
				                                              TimeZone.CurrentTimeZone.ToUniversalTime(lastWeek),
				                                              TimeZone.CurrentTimeZone.ToUniversalTime(nextWeek),
				                                              10,
				                                              new GetSnapshotCallback(LeaderboardManager.Type.ScoreWeekly, lastWeek, nextWeek));
			}
		} else {
			LeaderboardSnapshot snapshot = new LeaderboardSnapshot(LeaderboardManager.Type.ScoreWeekly, lastWeek, nextWeek);
			snapshot.addScore("current_user_id", Player.getCurrent().getLastWeekHighScore(), false);
			NPCManager.addNPCScoresToSnapshot(snapshot);
			
			GlobalState.leaderboardManager.recordHistoricalData(LeaderboardManager.Type.ScoreWeekly, snapshot);
		}
	}

	public bool isLoaded(){
		return loaded;
	}
	public bool isAvailable(){
		return (GlobalState.fb != null) && GlobalState.fb.isLoggedIn() && (FB.AccessToken != null && FB.AccessToken.Length > 0);
	}

	public List<SocialUser> getLeaderboardData(){
		return new List<SocialUser>(dataList);
	}

	/// <summary>
	/// For the local player, only weekly rows are applied, to the current SocialUser; all-time rows
	/// for that player are ignored. Any other id becomes or updates a friend. A new friend is first
	/// named "#" plus its id, then populateSocialUser replaces the name and picture from cached
	/// friend data. The friend is registered in both dataList and SocialUser's registry, so later
	/// rows for the same id update the same object.
	/// </summary>
	public void addData(string id, LeaderboardManager.Type type, int score){
		if(id == FB.UserId){
			if(type == LeaderboardManager.Type.ScoreWeekly || type == LeaderboardManager.Type.DistanceWeekly){
					SocialUser.getCurrent().setScore (type, score);
			}
		}
		if(id != FB.UserId){
			SocialUser user;
			if(SocialUser.exists(id)){
				user = SocialUser.get(id);
			} else {
				user = new SocialUser();
				user.id = id;
				user.firstName = "#"+id;
				GlobalState.fb.populateSocialUser(user);
				dataList.Add(user);
				user.friend = true;
				SocialUser.add(user);
			}
			user.setScore(type, score);
		}
	}

	public void logScore(int score){
		postLeaderboardData("high_score", score);
		// Also updates the current SocialUser locally, so the player's view changes without
		// waiting for a reload.
		SocialUser.getCurrent().newScore(score);
	}
	public void logDistance(int amt){
		postLeaderboardData("distance", amt);
		SocialUser.getCurrent().newDistance(amt);
	}
	public void completeLoad(LeaderboardManager.Type type){
		leaderboardsToLoad--;
		// <= rather than == keeps loaded true if more callbacks arrive than were counted.
		if(leaderboardsToLoad <= 0){
			loaded = true;
		}
	}

	private void postLeaderboardData(string lbName, int score){
		if(isAvailable()){
			try{
				// The score is saved as a double under the Facebook user id, the same id addData
				// compares against FB.UserId; the outcome arrives in SubmitScoreCallBack.
				leaderboardService.SaveUserScore(lbName, FB.UserId, (double)score, new SubmitScoreCallBack());
			} catch(Exception e){
				Debug.Log("Post score Exception: "+e.ToString());
				TestScoreButton.msg = "Post score Exception: "+e.ToString();
			}
		} else {
			Debug.Log("Leaderboard could not post to "+lbName+": "+score);
			TestScoreButton.msg = "Leaderboard could not post to "+lbName+": "+score;
		}
	}

}

/// <summary>
/// Only reports the outcome of a score post; nothing is retried.
/// </summary>
public class SubmitScoreCallBack : App42CallBack {
	public void OnSuccess(object response)
	{
		Debug.Log("Post score success");
		TestScoreButton.msg = "Score Success";
	}
	public void OnException(Exception e)
	{
		Debug.Log("Post score returned exception: "+ e.ToString());
		TestScoreButton.msg = "Post score returned exception: "+ e.ToString();
	}
}
/// <summary>
/// Ties each request to its leaderboard instance and type, so results from the four parallel
/// queries land in the right score slot.
/// </summary>
public class GetLeaderboardCallback : App42CallBack {
	FBApp42Leaderboard lbData;
	LeaderboardManager.Type type;

	public GetLeaderboardCallback(FBApp42Leaderboard data, LeaderboardManager.Type t){
		lbData = data;
		type = t;
	}

	public void OnSuccess(object response){
		// Each score's user name is the Facebook id, and its double value is truncated to an int.
		Game game = (Game)response;
		for(int i = 0; i < game.GetScoreList().Count; i++){
			string id = game.GetScoreList()[i].GetUserName();
			int score = (int)game.GetScoreList()[i].GetValue();
			lbData.addData(id, type, score);
		}
		lbData.completeLoad(type);
	}
	public void OnException(Exception e){
		SocialStatusText.errorText = "Exception: "+ e.ToString();
		TestScoreButton.msg = "Get leaderboar returned exception: "+ e.ToString();
		// completeLoad is still called on failure, so the counter reaches zero and loading
		// finishes with whatever the other queries returned.
		lbData.completeLoad(type);
	}
}
/// <summary>
/// Turns a past-week query into a finished snapshot for the leaderboard manager; unlike
/// GetLeaderboardCallback, it never touches SocialUser data.
/// </summary>
public class GetSnapshotCallback : App42CallBack {
	LeaderboardManager.Type type;
	DateTime start;
	DateTime end;
	
	public GetSnapshotCallback( LeaderboardManager.Type t, DateTime startOfWeek, DateTime endOfWeek){
		type = t;
		start = startOfWeek;
		end = endOfWeek;
	}
	
	public void OnSuccess(object response){
		Game game = (Game)response;
		LeaderboardSnapshot snapshot = new LeaderboardSnapshot(LeaderboardManager.Type.ScoreWeekly, start, end);

		for(int i = 0; i < game.GetScoreList().Count; i++){
			string id = game.GetScoreList()[i].GetUserName();
			int score = (int)game.GetScoreList()[i].GetValue();
			// The local player's row is stored under "current_user_id", the same key the offline
			// path uses; the third argument is true only for other players' rows.
			if(id == FB.UserId){
				snapshot.addScore("current_user_id", score, false);
			} else {
				snapshot.addScore(id, score, true);
			}
		}
		// NPC scores are added after the online rows, so the snapshot mixes friends and computer
		// players.
		NPCManager.addNPCScoresToSnapshot(snapshot);

		GlobalState.leaderboardManager.recordHistoricalData(type, snapshot);
	}
	public void OnException(Exception e){
		SocialStatusText.errorText = "Exception: "+ e.ToString();
	}
}
