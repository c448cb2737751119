/*
 * Boots the game from an empty save and checks the main menu, every data table, a fresh player
 * without the intro and the store, tracking and social services. A second test sets credits and
 * finishes the intro, returns to the menu, restarts, and expects those values back along with
 * active jobs.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class BootTests
{
	[Fact]
	public void BootFromAnEmptySaveReachesTheMenuWithDataPlayerAndServices()
	{
		TestGame.boot();

		Assert.Equal("MainMenu", Menu.loadedMenuName);
		Assert.NotNull(GameSceneController.find());
		// FILES is private and static, so it is read by reflection with a null target; every table
		// named there must load with a non-null key set.
		foreach (string table in (string[])typeof(GameData).GetField("FILES", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))
		{
			Assert.NotNull(GameData.getAll(table).keys);
		}
		Player player = Player.getCurrent();
		Assert.False(Tutorials.isIntroComplete(player));
		Assert.Empty(player.getActiveJobs());
		Assert.IsType<AndroidPrime31StoreManager>(GlobalState.storeManager);
		Assert.IsType<FlurryClient>(GlobalState.track);
		Assert.True(GlobalState.fb.isInitialized());
		Assert.True(PlayerPrefs.HasKey("player_local"));
	}

	[Fact]
	public void ASecondStartReadsBackWhatTheFirstSaved()
	{
		TestGame.boot();
		Player player = Player.getCurrent();
		player.removeTutorial(Tutorials.getIntroMission());
		player.setCredits(1234);
		GameLoad.loadScene("MainMenu");
		TestGame.toMenu();

		TestGame.restart();
		TestGame.toMenu();

		player = Player.getCurrent();
		Assert.Equal(1234, player.getCredits());
		Assert.True(Tutorials.isIntroComplete(player));
		Assert.NotEmpty(player.getActiveJobs());
	}
}
