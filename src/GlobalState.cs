/*
 * State shared by the whole game for the life of the process: the tutorial switches set by the
 * boot scene, the player's device settings (sound effects, music, lefty mode), and the service
 * clients that the load tasks create. The settings are read from PlayerPrefs when one is first
 * used; effects and music are saved as soon as they are switched, lefty mode by saveSettings.
 * Effects and music are on, lefty mode off, until saved otherwise.
 */
using UnityEngine;

public static class GlobalState
{
	private const string AUDIO_KEY = "settings_audio";
	private const string MUSIC_KEY = "settings_music";
	private const string LEFTY_KEY = "settings_lefty";

	public static bool enableTutorials;
	public static bool playIntroTutorial;
	public static FBSocialClient fb;
	public static LeaderboardManager leaderboardManager;
	public static IStoreManager storeManager;
	public static IAnalyticsClient track;
	public static IAchievementsClient cheevos;
	public static INativeClient platformClient;

	private static bool settingsLoaded = false;
	private static bool audio;
	private static bool music;
	private static bool lefty;

	public static bool audioEnabled
	{
		get { loadSettings(); return audio; }
		set { loadSettings(); audio = value; PlayerPrefs.SetInt(AUDIO_KEY, value ? 1 : 0); }
	}

	public static bool musicEnabled
	{
		get { loadSettings(); return music; }
		set { loadSettings(); music = value; PlayerPrefs.SetInt(MUSIC_KEY, value ? 1 : 0); }
	}

	public static bool leftyMode
	{
		get { loadSettings(); return lefty; }
		set { loadSettings(); lefty = value; }
	}

	private static void loadSettings()
	{
		if (!settingsLoaded)
		{
			audio = PlayerPrefs.GetInt(AUDIO_KEY, 1) == 1;
			music = PlayerPrefs.GetInt(MUSIC_KEY, 1) == 1;
			lefty = PlayerPrefs.GetInt(LEFTY_KEY, 0) == 1;
			settingsLoaded = true;
		}
	}

	public static void saveSettings()
	{
		PlayerPrefs.SetInt(AUDIO_KEY, audioEnabled ? 1 : 0);
		PlayerPrefs.SetInt(MUSIC_KEY, musicEnabled ? 1 : 0);
		PlayerPrefs.SetInt(LEFTY_KEY, leftyMode ? 1 : 0);
		PlayerPrefs.Save();
	}
}
