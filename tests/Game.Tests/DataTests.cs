// Rules of the save and the data tables: the player kept through PlayerPrefs, the tables and their
// cross references, powerup upgrades, multipliers, and the sector and segment choice of a flight.
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public class DataTests
{
	// A fresh save file and no current user, as at a first start.
	static void freshSave()
	{
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "bootdata-" + System.Guid.NewGuid() + ".json");
		restart();
		GlobalState.enableTutorials = false;
		GlobalState.playIntroTutorial = false;
	}

	// Forgets the current user, as a new start of the program does.
	static void restart()
	{
		typeof(User).GetField("current", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
	}

	[Fact]
	public void PlayerIsReadBackAfterRestart()
	{
		freshSave();
		Player p = Player.getCurrent();
		p.setCounter("flights", 4);
		p.setUnlock("crew_engineer", true);
		p.addActiveJob("job_a");
		p.addActiveJob("job_b");
		p.replaceJob("job_a", string.Empty);
		p.setObjectiveProgress("job_b", 2.5f);
		p.addCrew("engineer", 0);
		p.addCrew("gunner", 1);
		p.addCrew("gunner", 0);
		p.addTutorial("tutorial_x");
		p.setThisWeekHighScore(900);
		p.resetWeeklyHighScore();
		p.markLastFlightTime();
		User.getCurrent().persist();

		restart();
		Player back = Player.getCurrent();
		Assert.NotSame(p, back);
		Assert.Equal(4, back.getCounter("flights"));
		Assert.True(back.checkUnlock("crew_engineer"));
		Assert.Equal(new[] { "", "job_b" }, back.getActiveJobs());
		Assert.Equal(2.5f, back.getObjectiveProgress("job_b"));
		// the swap put gunner first and engineer in gunner's old slot
		Assert.Equal(new[] { "gunner", "engineer" }, back.getCrew(5));
		Assert.Equal(new[] { "gunner" }, back.getCrew(1));
		Assert.Equal("tutorial_x", back.nextTutorial());
		Assert.Equal(900, back.getLastWeekHighScore());
		Assert.Equal(0, back.getThisWeekHighScore());
		Assert.True(back.getLastFlightTime() > System.DateTime.Now.AddMinutes(-1));

		// an open job slot is filled before a new one is added
		back.addActiveJob("job_c");
		Assert.Equal(new[] { "job_c", "job_b" }, back.getActiveJobs());
	}

	[Fact]
	public void NewPlayerFliesTheIntroFirstWhenTutorialsAreOn()
	{
		freshSave();
		GlobalState.enableTutorials = true;
		GlobalState.playIntroTutorial = true;
		Player p = Player.getCurrent();
		Assert.Equal(Constants.getString("introTutorial"), p.nextTutorial());
		Assert.False(Tutorials.isIntroComplete(p));
		p.removeTutorial(p.nextTutorial());
		Assert.True(Tutorials.isIntroComplete(p));
		GlobalState.enableTutorials = false;
		GlobalState.playIntroTutorial = false;
	}

	[Fact]
	public void TablesLoadAndTheirReferencesResolve()
	{
		GameData.load();
		foreach (string key in Mission.getAllKeys())
		{
			Mission m = Mission.get(key);
			foreach (SegmentGroup g in m.segmentGroups)
				foreach (string s in g.segments)
					Assert.False(string.IsNullOrEmpty(Segment.get(s).scene));
			foreach (string story in m.stories)
				Assert.NotNull(Character.get(MissionStory.get(story).character));
		}
		foreach (string key in CrewMember.getAllKeys())
			Assert.NotEqual(string.Empty, Powerup.getIdForCrew(key));
		foreach (string key in Spaceship.getAllKeys())
			Assert.NotNull(ShipStat.get(Spaceship.get(key).stat));
		foreach (string key in LeaderboardNPC.getAllKeys())
			Assert.True(Character.get(key).socialNPC);
		foreach (string key in Job.getAllKeys())
			Assert.NotNull(Job.getType(Job.get(key).type));
		foreach (string key in Achievement.getAllKeys())
			Assert.NotNull(Job.getType(Achievement.get(key).type));
		for (int i = 0; i < 6; i++)
		{
			string force = Sector.get(i).forceMission;
			if (force.Length > 0) Assert.NotNull(Mission.get(force));
		}
		Assert.True(Spaceship.get(Constants.getString("startingShip")).isFree);
		Assert.True(Mission.get(Constants.getString("introTutorial")).tutorial);
		Assert.NotNull(CrewMember.get(Constants.getString("tutorialCrewMember")));
		// the impulse buy needs packages of one currency alone
		Assert.Contains(SaleItem.getAllKeys(), k => SaleItem.get(k).rewards.onlyReward(Reward.Type.premium));
		Assert.Contains(SaleItem.getAllKeys(), k => SaleItem.get(k).rewards.onlyReward(Reward.Type.credits));
	}

	[Fact]
	public void PowerupUpgradesNeedTheCrewHiredLevelledAndPaid()
	{
		freshSave();
		Player p = Player.getCurrent();
		Powerup power = Powerup.get(Powerup.getIdForCrew("engineer"));
		CrewMember crew = CrewMember.get("engineer");
		Assert.False(power.playerHasUnlocked(p));
		Assert.Equal(0, power.getPlayerUpgradesAvailable(p));

		p.setUnlock("crew_engineer", true);
		int cost = power.getPlayerNextLevelCost(p);
		p.setCredits(cost + 10);
		Assert.Equal(1, power.getPlayerUpgradesAvailable(p));
		power.playerUpgrade(p);
		Assert.Equal(1, power.getPlayerLevel(p));
		Assert.Equal(10, p.getCredits());
		Assert.Equal(power.duration + power.durationIncrement, power.getPlayerDuration(p));

		// the next level waits for the crew member's next level, even with credits to spare
		p.setCredits(100000);
		power.playerUpgrade(p);
		Assert.Equal(1, power.getPlayerLevel(p));
		crew.playerAddExp(p, crew.expForLevel(1));
		crew.playerLevelUp(p);
		Assert.Equal(2, power.getPlayerUpgradesAvailable(p));
		power.playerUpgrade(p);
		Assert.Equal(2, power.getPlayerLevel(p));

		// short of credits: nothing changes
		p.setCredits(0);
		crew.playerAddExp(p, crew.maxExp());
		crew.playerLevelUp(p);
		power.playerUpgrade(p);
		Assert.Equal(2, power.getPlayerLevel(p));
	}

	[Fact]
	public void MultiplierFollowsTheStarsOfTheLastUpdate()
	{
		freshSave();
		Player p = Player.getCurrent();
		Multiplier first = Multiplier.playerGetMultiplier(p, Multiplier.Type.Score);
		Assert.Equal(0, first.stars);
		Multiplier next = first.getNext();
		Assert.True(next.stars > 0 && next.amount > first.amount);

		p.setCounter(Job.STARS, next.stars);
		Assert.Same(first, Multiplier.playerGetMultiplier(p, Multiplier.Type.Score));
		Multiplier.playerUpdateMutliplier(p, Multiplier.Type.Score);
		Assert.Same(next, Multiplier.playerGetMultiplier(p, Multiplier.Type.Score));
		// the credit multiplier keeps its own update
		Assert.Same(Multiplier.get(Multiplier.getMultiplierForStars(Multiplier.Type.Credits, 0)),
			Multiplier.playerGetMultiplier(p, Multiplier.Type.Credits));

		Multiplier top = next;
		while (top.getNext() != top) top = top.getNext();
		Assert.Same(top, Multiplier.get(Multiplier.getMultiplierForStars(Multiplier.Type.Score, top.stars + 100)));
	}

	[Fact]
	public void FlightRunsThroughEverySectorAndOnPastTheLast()
	{
		GameData.load();
		Assert.Same(Sector.get(0), Sector.get(-1));
		Sector last = Sector.get(0);
		for (int i = 1; Sector.get(i) != last; i++) last = Sector.get(i);
		Assert.Same(last, Sector.get(1000));

		// the tutorial is never drawn, and a sector offers only the missions allowed there
		for (int i = 0; i < 50; i++)
		{
			Mission m = Mission.get(Mission.getRandomKeyForSector(0));
			Assert.False(m.tutorial);
			Assert.True(m.minSector <= 0);
		}
		foreach (string key in Segment.getAllKeys())
		{
			Segment s = Segment.get(key);
			Assert.Equal(s.minSector <= 0, s.validForDifficulty(-1));
		}
	}

	[Fact]
	public void TextFillsItsPlaceholders()
	{
		Assert.Equal("Hire Ada to unlock.", Loc.t("powerup_unlock_requirements", "NAME", Loc.c("crew_engineer_name")));
		Assert.Equal("7/9", Loc.t("hud_cargo", "AMOUNT", "7", "TOTAL", "9"));
		Assert.Equal("1.5K", DataUtils.abreviateNumber(1500f, 999));
		Assert.Equal("999", DataUtils.abreviateNumber(999f, 999));
		Assert.False(string.IsNullOrEmpty(Dialog.d("hints", "loading")));
	}
}
