/*
 * Facebook session client. initialize starts the SDK; if a session already exists, initCallback
 * loads user data at once, otherwise login asks for a session and logUserCallback then loads the
 * data. userDataCallback parses the player and friends into userData keyed by Facebook id, with
 * the player under "current_user_id". It then fills the current SocialUser, starts the leaderboard
 * load and saves a has-logged-in flag on the player. loadingUser stays true from login until the
 * data request finishes, and isLoggedIn reports false during that time.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using System.Collections.Generic;

public class FBSocialClient {
	private const string HAS_LOGGED_IN = "fb_has_logged_in";

	private bool initialized = false;
	private bool loadingUser = false;
	/// <summary>
	/// When set, login skips the SDK and feeds testData straight into userDataCallback.
	/// </summary>
	private bool fakeFB = false;
	private Dictionary<string, JSONObject> userData;
	private string lastError = string.Empty;

	private string testData = "{\"id\":\"10000001\",\"first_name\":\"Alex\",\"picture\":{\"data\":{\"is_silhouette\":false,\"url\":\"https:\\/\\/images.example\\/profile\\/sample_user.jpg\"}},\"friends\":{\"data\":[]}";

	public string getLastError(){
		return lastError;
	}

	public void initialize(){
		FB.Init(initCallback);
	}
	public bool isInitialized(){
		return initialized;
	}

	public void login(){
		lastError = string.Empty;
		if(!fakeFB){
			loadingUser = true;
			Track.instance.socialLogin("facebook_start");
			FB.Login(string.Empty, logUserCallback);
		} else {
			userDataCallback(new FBResult(testData));
		}
	}
	public void logout(){
		FB.Logout ();
		Player.getCurrent().setUnlock(HAS_LOGGED_IN, false);
	}
	public bool isLoadingUser(){
		return loadingUser;
	}
	public bool isLoggedIn(){
		// Returns false while loading, so the UI and leaderboards wait until friend data is in
		// place.
		return !loadingUser && FB.IsLoggedIn;
	}

	private void loadPlayerData (){
		// One Graph API call returns the player's id, first name and picture, plus up to 500
		// friends with the same fields.
		FB.API("/me?fields=id,first_name,picture,friends.limit(500).fields(id,first_name,picture)", Facebook.HttpMethod.GET, userDataCallback);
	}

	private void initCallback(){
		Debug.Log("Fabeook Init Returned");
		initialized = true;
		FB.AppEvents.LogEvent(AppEventName.ActivatedApp);
		// A session restored by the SDK loads user data without a login prompt; fake mode never
		// loads here.
		if(FB.IsLoggedIn && !fakeFB){
			loadingUser = true;
			loadPlayerData ();
		}
	}
	
	private void logUserCallback(FBResult result){
		if (result.Error == null){
			Debug.Log("Fabeook User Login Returned");
			loadingUser = true;
			loadPlayerData();
		} else {
			Debug.Log("Facebook User Login Failed: "+result.Error + " : " + result.Text);
			// Clearing loadingUser lets the login button stop its busy display and show lastError.
			loadingUser = false;
			lastError = Loc.t("error_fb_auth_fail");
			TestScoreButton.msg = result.ToString () + " " + result.Error + " : " + result.Text;
		}
	}
	
	private void userDataCallback(FBResult result){
		if (result.Error == null){
			loadingUser = false;
			Debug.Log("Fabeook User Data Returned");
			// The parser reads the backslash escapes (\/, \", \\) within the text itself.
			string json = result.Text;
			Debug.Log(json);
			JSONObject data = new JSONObject(json);
			userData = new Dictionary<string, JSONObject>();
			userData["current_user_id"] = data;
			extractSocialData(SocialUser.getCurrent(), userData["current_user_id"]);
			if(data.HasField("friends") && data["friends"].HasField("data")){
				JSONObject friends = data["friends"]["data"];
				for(int i = 0; i < friends.list.Count; i++){
					if(friends[i].HasField("id")){
						// Friends without an id are skipped; a repeated id keeps the last entry.
						userData[friends[i]["id"].str] = friends[i];
					}
				}
			}
			//Retrieve Leaderboard Info Later
			if(GlobalState.leaderboardManager.isAvailable()){
				// The leaderboard load starts only after userData exists, because addData calls
				// populateSocialUser, which reads it.
				GlobalState.leaderboardManager.load();
			}
			Player.getCurrent().setUnlock(HAS_LOGGED_IN, true);
			Track.instance.socialLogin("facebook_success");
		} else {
			Debug.Log("Fabeook User Data Failed");
			loadingUser = false;
			lastError = Loc.t("error_fb_user_data_fail");
		}
	}

	private static void extractSocialData(SocialUser user, JSONObject data){
		// Falls back to the user's id when first_name is missing. The picture changes only if the
		// full picture.data.url path is present.
		user.firstName = (JSONUtils.getString(data, "first_name", user.id));
		if(data.HasField("picture") && data["picture"].HasField("data") && data["picture"]["data"].HasField("url")){
			user.picture = data["picture"]["data"]["url"].str;
		}
	}

	public void populateSocialUser(SocialUser user){
		// Ids missing from the friend data leave the user unchanged.
		if(userData.ContainsKey(user.id)){
			extractSocialData(user, userData[user.id]);
		}
	}

	/// <summary>
	/// Reads the saved flag rather than the SDK session, so it survives restarts and is cleared
	/// only by logout.
	/// </summary>
	public static bool hasLoggedIn(){
		return Player.getCurrent().checkUnlock(HAS_LOGGED_IN);
	}
}
