/*
 * Facebook and the leaderboards: logging in and out, the boards of computer players and of
 * friends, the week's end with its rewards, and Play Game Services. Each test starts from a booted
 * game; the screens are built here with the components and fields the scripts use.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using com.shephertz.app42.paas.sdk.csharp;
using static TestGame;

public class SocialTests
{
	/// <summary>
	/// Each call adds a new child named "Label", so several labels on one parent are separate
	/// objects that share that name.
	/// </summary>
	static UILabel label(GameObject parent)
	{
		return node(parent, "Label").AddComponent<UILabel>();
	}

	/// <summary>
	/// Builds a LeaderboardWidget of the given type under the menu's base panel, with every
	/// reference the widget reads filled in.
	/// </summary>
	static LeaderboardWidget leaderboard(LeaderboardManager.Type type)
	{
		GameObject go = node(menu(), "Leaderboard");
		// The object stays inactive while its fields are filled, so the widget's Awake and
		// OnEnable run only at SetActive(true), with everything in place.
		go.SetActive(false);
		LeaderboardWidget widget = go.AddComponent<LeaderboardWidget>();
		widget.type = type;
		widget.grid = node(go, "Grid").AddComponent<UIGrid>();
		widget.grid.gameObject.AddComponent<BoxCollider>();
		widget.firstPlace = node(go, "FirstPlace");
		widget.scrollView = go.AddComponent<UIScrollView>();
		widget.loadingGraphic = node(go, "Loading");
		widget.statusMessage = label(go);
		widget.title = label(go);
		// The row template: its name, score and rank labels, the me and other markers, three
		// backgrounds and a picture are filled before it is handed to the widget.
		GameObject e = Engine.prefab(new GameObject("Entry"));
		widget.entry = e.AddComponent<LeaderboardEntry>();
		e.AddComponent<UIWidget>();
		widget.entry.name = label(e);
		widget.entry.score = label(e);
		widget.entry.rankLabel = label(e);
		widget.entry.myEntry = node(e, "Me");
		widget.entry.otherEntry = node(e, "Other");
		widget.entry.backgrounds = new GameObject[] { node(e, "First"), node(e, "Second"), node(e, "Other") };
		widget.entry.pic = node(e, "Picture").AddComponent<UITexture>();
		go.SetActive(true);
		return widget;
	}

	/// <summary>
	/// The widget can keep inactive rows in entries; only the active ones count as rows on the
	/// board.
	/// </summary>
	static LeaderboardEntry[] shown(LeaderboardWidget widget)
	{
		return widget.entries.Where(e => e.gameObject.activeSelf).ToArray();
	}

	/// <summary>
	/// One place of the week's-end dialog, on a child named "Place" plus the number; place 4 serves
	/// as the entry for a player outside the top three.
	/// </summary>
	static LeaderboardSnapshotEntry snapshotEntry(GameObject parent, int place)
	{
		GameObject go = node(parent, "Place" + place);
		LeaderboardSnapshotEntry entry = go.AddComponent<LeaderboardSnapshotEntry>();
		entry.place = place;
		entry.name = label(go);
		entry.score = label(go);
		entry.rewardText = label(go);
		entry.myEntry = node(go, "Me");
		entry.otherEntry = node(go, "Other");
		entry.pic = node(go, "Picture").AddComponent<UITexture>();
		return entry;
	}

	[Fact]
	public void LoggingInAndOutOfFacebookShowsOnTheButtonsAndIsRemembered()
	{
		TestGame.boot();
		FB.localUser = "Jo \"Ace\" O\\Neil"; // a name that the user data sends escaped
		FBLoginButton login = node(menu(), "Login").AddComponent<FBLoginButton>();
		login.loggedoutDisplay = node(login.gameObject, "LoggedOut");
		login.thinkingDisplay = node(login.gameObject, "Thinking");
		login.statusMessage = label(login.gameObject);
		FBLogoutButton logout = node(menu(), "Logout").AddComponent<FBLogoutButton>();
		logout.loggedoutDisplay = node(logout.gameObject, "Shown");
		IsLoggedInToFacebook state = node(menu(), "State").AddComponent<IsLoggedInToFacebook>();
		state.loggedIn = node(state.gameObject, "In");
		state.loggedOut = node(state.gameObject, "Out");
		// One frame lets the three components set their displays from the logged-out state before
		// anything is clicked.
		Engine.step();
		Assert.True(login.loggedoutDisplay.activeSelf);
		Assert.True(state.loggedOut.activeSelf);

		login.SendMessage("OnClick");
		Engine.step();
		Assert.True(state.loggedIn.activeSelf);
		Assert.True(logout.loggedoutDisplay.activeSelf);
		Assert.Equal(string.Empty, login.statusMessage.text);
		Assert.Equal(FB.UserId, SocialUser.getCurrent().firstName);
		// Being logged in is remembered through FBSocialClient.hasLoggedIn, which the logout below
		// turns back to false.
		Assert.True(FBSocialClient.hasLoggedIn());

		logout.SendMessage("OnClick");
		Engine.step();
		Assert.True(state.loggedOut.activeSelf);
		Assert.False(logout.loggedoutDisplay.activeSelf);
		Assert.False(FBSocialClient.hasLoggedIn());
	}

	[Fact]
	public void LoggedOutTheRunsScoreRanksAmongTheComputerPlayers()
	{
		TestGame.boot();
		// The score and distance are logged before any board exists, and the widget built later
		// reads them.
		GlobalState.leaderboardManager.logScore(9000000);
		GlobalState.leaderboardManager.logDistance(4000);
		TestScoreButton test = node(menu(), "TestScore").AddComponent<TestScoreButton>();
		test.msgBox = label(test.gameObject);
		UILabel countdown = node(menu(), "Countdown").AddComponent<UILabel>();
		// TimedLeaderboardCountdown sits on the same object as the label and writes the time left
		// into it.
		countdown.gameObject.AddComponent<TimedLeaderboardCountdown>();

		LeaderboardWidget widget = leaderboard(LeaderboardManager.Type.ScoreWeekly);
		test.SendMessage("OnClick");
		// A short run lets the widget fill its rows and the test button answer.
		Engine.run(0.1f);

		Assert.Equal(Loc.t("leaderboard_fb_login"), widget.statusMessage.text);
		// Logged out, the post to the high_score board fails and the button shows that failure in
		// its box.
		Assert.Equal("Leaderboard could not post to high_score: 1", test.msgBox.text);
		Assert.EndsWith("left", countdown.text);
		LeaderboardEntry[] ranks = shown(widget);
		// One row for each computer player plus one for the player; with five computer players
		// that is six rows, and 9000000 puts the player's row first.
		Assert.Equal(NPCManager.getNPCS().Count + 1, ranks.Length);
		Assert.True(ranks[0].myEntry.activeSelf);
		Assert.Equal("9000000", ranks[0].score.text);
		// The row is found by the first computer player's first name, so the check holds only if
		// that name equals its Character's name.
		Assert.Equal(Character.get(NPCManager.getNPCS()[0].id).name, ranks.First(r => r.name.text == NPCManager.getNPCS()[0].firstName).name.text);
		SocialUser second = NPCManager.getNPCS().First(n => n.firstName == ranks[1].name.text);
		// A row's picture texture is named after the file name at the end of the computer player's
		// picture path.
		Assert.Equal(System.IO.Path.GetFileName(second.picture), ranks[1].pic.mainTexture.name);

		LeaderboardSelectButton select = node(menu(), "Distance").AddComponent<LeaderboardSelectButton>();
		select.leaderboard = widget;
		select.type = LeaderboardManager.Type.Distance;
		select.highlight = node(select.gameObject, "On");
		select.unHighlight = node(select.gameObject, "Off");
		// Clicking switches the same widget to the distance board, highlights the button and
		// retitles the board.
		select.SendMessage("OnClick");
		Engine.step();
		Assert.True(select.highlight.activeSelf);
		Assert.Equal(Loc.t("leaderboard_distance"), widget.title.text);
		// A distance text is split at its first space and only the number is kept, so "4000 m"
		// would give 4000; the numbers must already stand in descending order.
		int[] distances = shown(widget).Select(r => int.Parse(r.score.text.Split(' ')[0])).ToArray();
		Assert.Equal(distances.OrderByDescending(d => d), distances);
	}

	[Fact]
	public void LoggedInTheBoardHoldsFriendsFromTheScoreServiceAndThePostedScore()
	{
		TestGame.boot();
		// The friend's score is saved on the score service before logging in, so the board built
		// after login finds it.
		App42API.BuildScoreBoardService().SaveUserScore("high_score", "friend_1", 8000000, new SubmitScoreCallBack());
		GlobalState.fb.login();
		GlobalState.leaderboardManager.logScore(9000000);

		LeaderboardWidget widget = leaderboard(LeaderboardManager.Type.ScoreWeekly);
		Engine.run(0.1f);

		Assert.Equal(string.Empty, widget.statusMessage.text);
		LeaderboardEntry[] ranks = shown(widget);
		// The rows are the computer players, the friend and the player; at 9000000 the player
		// leads and the friend follows at 8000000.
		Assert.Equal(NPCManager.getNPCS().Count + 2, ranks.Length);
		Assert.Equal("9000000", ranks[0].score.text);
		Assert.Equal("#friend_1", ranks[1].name.text);
		Assert.Equal("8000000", ranks[1].score.text);
		// A reward bar for the weekly board; one frame fills its first two reward texts, which are
		// checked against fixed amounts.
		LeaderboardRewardBar bar = node(menu(), "Rewards").AddComponent<LeaderboardRewardBar>();
		bar.type = LeaderboardManager.Type.ScoreWeekly;
		bar.rewardText1 = label(bar.gameObject);
		bar.rewardText2 = label(bar.gameObject);
		bar.rewardText3 = label(bar.gameObject);
		Engine.step();
		Assert.Equal("12", bar.rewardText1.text);
		Assert.Equal("7", bar.rewardText2.text);

		// the distance board leaves off the friend who has none, ahead of the player who has none
		// either; shown again, it makes no more entries than it shows
		LeaderboardWidget distance = leaderboard(LeaderboardManager.Type.Distance);
		Engine.run(0.1f);
		distance.setType(LeaderboardManager.Type.Distance);
		Assert.Equal(NPCManager.getNPCS().Count + 1, shown(distance).Length);
		Assert.Equal(shown(distance).Length, distance.entries.Count);
		GlobalState.fb.logout();
	}

	[Fact]
	public void TheWeeksEndPaysLastWeeksPlaceAndShowsTheTopThree()
	{
		TestGame.boot();
		Player player = Player.getCurrent();
		player.setThisWeekHighScore(9000000);
		player.markLastFlightTime();
		// Stamping the last leaderboard update a day before this week began makes the week's turn
		// due on the next frame.
		player.setTimeStamp("leaderboard_update", LeaderboardManager.getWeekStart().AddDays(-1));
		int premium = player.getPremium();
		GameObject d = Engine.prefab(new GameObject("TimeRewardDialog"));
		TimeRewardDialog dialog = d.AddComponent<TimeRewardDialog>();
		dialog.entry1 = snapshotEntry(d, 1);
		dialog.entry2 = snapshotEntry(d, 2);
		dialog.entry3 = snapshotEntry(d, 3);
		dialog.entryOther = snapshotEntry(d, 4);
		dialog.rewardText = label(d);
		// The listener is given the dialog template and shows a copy of it when the week turns.
		node(menu(), "Listener").AddComponent<ResetLeaderboardListener>().dialog = dialog;

		// A single frame turns the week: this week's best moves to last week, this week's resets
		// to 0, and the reward for last week's place is paid.
		Engine.step();

		Assert.Equal(9000000, player.getLastWeekHighScore());
		Assert.Equal(0, player.getThisWeekHighScore());
		Assert.Equal(premium + 10, player.getPremium());
		TimeRewardDialog shownDialog = Object.FindObjectOfType<TimeRewardDialog>();
		Assert.Equal("10", shownDialog.rewardText.text);
		Assert.True(shownDialog.entry1.myEntry.activeSelf);
		Assert.Equal("9000000", shownDialog.entry1.score.text);
		// The player is in first place, so the row for a place outside the top three stays hidden.
		Assert.False(shownDialog.entryOther.gameObject.activeSelf);
		Assert.True(GlobalState.leaderboardManager.timeRewardsComplete());

		Engine.step();
		// A second frame pays nothing more, as timeRewardsComplete is already set.
		Assert.Equal(premium + 10, player.getPremium());

		// the next week's end comes before any leaderboard manager is made: the week still turns
		player.setTimeStamp("leaderboard_update", LeaderboardManager.getWeekStart().AddDays(-1));
		GlobalState.leaderboardManager = null;
		Engine.step();
		// When no stamp is saved, DateTime(0) is read back, which would fail this check; the week
		// counts as turned only if the stamp reaches this week's start.
		Assert.True(player.getTimeStamp("leaderboard_update", new System.DateTime(0)) >= LeaderboardManager.getWeekStart());
		Assert.DoesNotContain(Engine.log, l => l.StartsWith("Error"));
	}

	[Fact]
	public void PlayGameServicesShowsBoardsAndAchievementsAndTakesTheScores()
	{
		TestGame.boot();
		PlayStoreLeaderboardButton button = node(menu(), "PlayGames").AddComponent<PlayStoreLeaderboardButton>();
		GlobalState.leaderboardManager.logScore(4321);
		GlobalState.leaderboardManager.logDistance(765);

		button.action = PlayStoreLeaderboardButton.ButtonAction.Leaderboard;
		button.SendMessage("OnClick");
		// The leaderboards line in the log carries both values logged above, so the scores reach
		// Play Game Services when the boards are opened.
		Assert.Contains(Engine.log, l => l.StartsWith("Play Game Services: leaderboards") && l.Contains("4321") && l.Contains("765"));
		button.action = PlayStoreLeaderboardButton.ButtonAction.Cheevos;
		button.SendMessage("OnClick");
		Assert.Contains(Engine.log, l => l.StartsWith("Play Game Services: achievements"));

		button.action = PlayStoreLeaderboardButton.ButtonAction.SignOut;
		// The sign-out action toggles: the first click disconnects the client and the second
		// connects it again.
		button.SendMessage("OnClick");
		Assert.False(GooglePlayServicesClient.isConnected());
		button.SendMessage("OnClick");
		Assert.True(GooglePlayServicesClient.isConnected());
	}
}
