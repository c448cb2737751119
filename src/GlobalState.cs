using System;
using System.Collections.Generic;
using UnityEngine;

public static class GlobalState
{
	public static bool enableTutorials;
	public static bool playIntroTutorial;
	public static bool leftyMode;
	public static bool audioEnabled;
	public static bool musicEnabled;
	public static FBSocialClient fb;
	public static LeaderboardManager leaderboardManager;
	public static IStoreManager storeManager;
	public static IAnalyticsClient track;
	public static IAchievementsClient cheevos;
	public static INativeClient platformClient;
	public static void saveSettings() { }
}
