/*
 * Wraps the Play Game Services plugin for sign-in, leaderboard submission, achievement unlocks and
 * the plugin's own leaderboard and achievement screens. The constructor subscribes to the plugin's
 * authentication events, initialises the plugin and then tries to sign in, unless the current
 * Player already carries the refusal flag. Results are stored on the Player as unlock flags:
 * success sets the connected flag and failure sets the refusal flag, which stops automatic sign-in
 * on later constructions. Score submission, screen display and sign-out first check isSignedIn and
 * do nothing when signed out.
 */
using System;
using UnityEngine;
public class GooglePlayServicesClient : IAchievementsClient, ISecondaryLeaderboard
{
	private const string LEADERBOARD_SCORE_ID = "LEADERBOARD_SCORE_ID_PLACEHOLDER";

	private const string LEADERBOARD_DISTANCE_ID = "LEADERBOARD_DISTANCE_ID_PLACEHOLDER";

	private const string PLAYSERVICES_CONNECT_FLAG = "playservices_connected";

	private const string PLAYSERVICES_CONNECT_FAIL_FLAG = "playservices_connection_refused";

	public GooglePlayServicesClient()
	{
		// Handlers are attached before init and connect, so the outcome of the authenticate call
		// below reaches authSuccess or authFail.
		GPGManager.authenticationSucceededEvent += new Action<string>(this.authSuccess);
		GPGManager.authenticationFailedEvent += new Action<string>(this.authFail);
		GPGManager.licenseCheckFailedEvent += new Action(this.otherErr);
		PlayGameServices.init("YOUR_CLIENT_ID.apps.googleusercontent.com", false, true, true);
		PlayGameServices.enableDebugLog(true);
		Player current = Player.getCurrent();
		// Only authFail sets this flag; once it is set, sign-in happens only through an explicit
		// connect call, such as the one made by PlayStoreLeaderboardButton.
		if (!current.checkUnlock("playservices_connection_refused"))
		{
			GooglePlayServicesClient.connect();
		}
	}

	/// <summary>
	/// The connected flag is written only if the plugin also reports the user as signed in when the
	/// success event arrives.
	/// </summary>
	private void authSuccess(string user_id)
	{
		Debug.Log("Auth Success " + user_id);
		if (GooglePlayServicesClient.isConnected())
		{
			Player current = Player.getCurrent();
			current.setUnlock("playservices_connected", true);
		}
	}

	/// <summary>
	/// The refusal flag is only ever set to true in this class, so it lasts until something else
	/// clears it.
	/// </summary>
	private void authFail(string error)
	{
		Player current = Player.getCurrent();
		current.setUnlock("playservices_connection_refused", true);
		Debug.Log("Auth Fail " + error);
	}

	private void otherErr()
	{
		Debug.Log("Other Err");
	}

	/// <summary>
	/// The int is widened to long for the plugin; when signed out the score is dropped, not queued.
	/// </summary>
	public void logScore(int amount)
	{
		if (GooglePlayServicesClient.isConnected())
		{
			Debug.Log("GPLAY: Log Score " + amount);
			PlayGameServices.submitScore(LEADERBOARD_SCORE_ID, (long)amount);
		}
	}

	/// <summary>
	/// Works like logScore but submits to the distance leaderboard.
	/// </summary>
	public void logDistance(int amount)
	{
		if (GooglePlayServicesClient.isConnected())
		{
			Debug.Log("GPLAY: Log Distance " + amount);
			PlayGameServices.submitScore(LEADERBOARD_DISTANCE_ID, (long)amount);
		}
	}

	public static bool isConnected()
	{
		return PlayGameServices.isSignedIn();
	}

	/// <summary>
	/// Starts authentication only when not signed in; the result comes back through the events
	/// subscribed in the constructor.
	/// </summary>
	public static void connect()
	{
		Debug.Log("GPLAY: Instructed to Connecting");
		if (!GooglePlayServicesClient.isConnected())
		{
			Debug.Log("GPLAY: Connecting");
			PlayGameServices.authenticate();
		}
	}

	public static void showLeaderboards()
	{
		Debug.Log("GPLAY: Instructed To Showing Leaderboard");
		if (GooglePlayServicesClient.isConnected())
		{
			Debug.Log("GPLAY: Showing Leaderboard");
			PlayGameServices.showLeaderboards();
		}
	}

	public static void showCheevos()
	{
		Debug.Log("GPLAY: Instructed To Showing Cheevos");
		if (GooglePlayServicesClient.isConnected())
		{
			Debug.Log("GPLAY: Showing Cheevos");
			PlayGameServices.showAchievements();
		}
	}

	public static void logOut()
	{
		Debug.Log("GPLAY: Instructed To Sign Out");
		if (GooglePlayServicesClient.isConnected())
		{
			Debug.Log("GPLAY: Signing Out");
			PlayGameServices.signOut();
		}
	}

	/// <summary>
	/// unlockAchievement does no sign-in check of its own, so callers use this before calling it.
	/// </summary>
	public bool canUnlockAchievement()
	{
		return GooglePlayServicesClient.isConnected();
	}

	public void unlockAchievement(Achievement cheevo)
	{
		// Uses the achievement's androidId as the plugin's achievement key.
		PlayGameServices.unlockAchievement(cheevo.androidId, true);
	}
}
