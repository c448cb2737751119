// After the run: the score screen tallies it into the save and counts it up; jobs; achievements.
using System.Linq;
using UnityEngine;
using Xunit;

public class ResultsTests
{
	// The menu is up with the intro flown, the jobs filled and the tutorial crew member in a seat.
	public static Player booted()
	{
		TestGame.boot();
		Player player = Player.getCurrent();
		player.removeTutorial(Tutorials.getIntroMission());
		Job.playerFillJobs(player);
		string engineer = Constants.getString("tutorialCrewMember");
		player.setUnlock("crew_" + engineer, true);
		player.addCrew(engineer, 0);
		return player;
	}

	// Loads the score screen as the end of a run does and runs its first page.
	static ScoreScreenController scoreScreen()
	{
		Assert.True(Engine.runUntil(() => Object.FindObjectOfType<ScoreScreenController>() != null, 10f));
		Engine.run(8f);
		return ScoreScreenController.find();
	}

	static T find<T>(string name) where T : Component
	{
		return Object.FindObjectOfType<ScoreScreenController>().GetComponentsInChildren<T>().First(c => c.name == name);
	}

	[Fact]
	public void TheScoreScreenTalliesTheRunAndCountsItUp()
	{
		Player player = booted();
		// two job stars: the run's first-flight job brings the third, and a higher score multiplier
		// from the next run on; this run keeps the one it was flown with
		player.setCounter(Job.STARS, 2);
		Multiplier.playerUpdateMutliplier(player, Multiplier.Type.Score);
		int credits = player.getCredits();
		TestGame.play(string.Empty);
		Engine.run(6f);
		GameState.addCoins(30);
		new GameObject("EndRun").AddComponent<EndRunButton>().SendMessage("OnClick");
		ScoreScreenController screen = scoreScreen();

		int score = GameState.getScore();
		Assert.True(score > 0);
		Assert.Equal(1, player.getCounter(ScoreScreenController.FLIGHT_COUNT));
		Assert.Equal(score, player.getHighScore());
		Assert.Equal(score, player.getThisWeekHighScore());
		Assert.True(ScoreScreenController.isNewHighScore());
		Assert.Equal(credits + GameState.getCoinsFinal(), player.getCredits());
		Assert.Equal((int)GameState.distance, player.getFarthestDistance());
		Assert.Equal((int)GameState.distance, player.getCounter(Player.TOTAL_DISTANCE));
		Assert.Equal(score, CrewMember.get(Constants.getString("tutorialCrewMember")).playerCurrentExp(player));
		Assert.Equal(score.ToString(), find<UILabel>("ScoreCount").text);
		Assert.Equal((credits + GameState.getCoinsFinal()).ToString(), find<UILabel>("TotalCredits").text);
		Assert.True(find<Transform>("Badge").gameObject.activeSelf);

		// the trivial first-flight job is done: its star is paid and the next job of the order takes its slot
		Assert.True(player.isObjectiveComplete("job_job_first_flight"));
		Assert.Equal(new[] { "job_score", "job_fly_far", "job_hire_crew" }, player.getActiveJobs());
		Assert.Equal(3, player.getCounter(Job.STARS));
		Assert.Equal(1f, GameState.getScoreMultiplier());
		Assert.Equal(1.5f, Multiplier.playerGetMultiplier(player, Multiplier.Type.Score).amount);
		screen.nextButton.SendMessage("OnClick");
		Engine.run(4f);
		Assert.Equal("3", find<MultiplierBar>("ScoreMultiplier").currentText.text);
		Assert.Equal(Job.get("job_score").name, find<JobBar>("Job0").nameText.text);
		Assert.Contains(Engine.log, l => l.Contains("score " + score));
		Assert.Equal(score.ToString(), find<UILabel>("ScoreCount").text);

		// hiring crew is done in a menu: its job offers "show me", which opens the crew menu
		ShowMeButton showMe = find<JobBar>("Job2").showMeButton;
		Assert.True(showMe.gameObject.activeSelf);
		showMe.SendMessage("OnClick");
		Assert.True(Engine.runUntil(() => Menu.loadedMenuName == Scenes.CREW_MENU, 30f));
		Assert.DoesNotContain(Engine.log, l => l.StartsWith("Error"));
	}

	[Fact]
	public void JobTypesMeasureTheRunCompletedJobsPayAndSkippingCostsPremium()
	{
		Player player = booted();
		player.replaceJob("job_hire_crew", "job_levelup_crew");
		CrewMember engineer = CrewMember.get(Constants.getString("tutorialCrewMember"));
		engineer.playerAddExp(player, 2 * engineer.expForLevel(1));
		engineer.playerLevelUp(player);
		Tutorials.triggerHook(Tutorials.Hook.cargo, player);
		player.setUnlock("ship_cruiser", true);
		GameState.reset();
		GameState.distance = 12000f;
		GameState.sector = 2;
		GameState.addCoins(40);
		GameState.addToCounter(CounterJob.Type.deliver_cargo, 2);
		var expected = new (string, float)[] { ("job_first_flight", 1), ("job_fly_far", 1200), ("job_hire_crew", 0),
			("job_score", GameState.getScore()), ("job_unlock_cargo", 1), ("job_deliver_cargo", 2), ("job_sessions", 1),
			("job_credits", 40), ("job_unlock_shields", 0), ("job_sector", 2), ("job_levelup_crew", 1), ("job_own_ships", 2) };
		foreach (var (id, progress) in expected)
		{
			Assert.Equal((id, progress), (id, Job.get(id).playerGetProgressWithFlight(player)));
		}

		Application.LoadLevel(Scenes.SCORE_MENU);
		ScoreScreenController screen = scoreScreen();
		Assert.Equal(new[] { "job_hire_crew", "job_score", "job_unlock_cargo" }, player.getActiveJobs());
		Assert.Equal(4, player.getCounter(Job.STARS));

		// the crew's level-ups are the credit stars: the bar counts them as the save keeps them
		MultiplierBar credit = find<MultiplierBar>("CreditsMultiplier");
		Assert.True(player.getCounter(CrewMember.TOTAL_LEVELS) > 1);
		Assert.Equal(player.getCounter(CrewMember.TOTAL_LEVELS).ToString(), credit.currentText.text);
		Assert.Equal(Multiplier.playerGetMultiplier(player, Multiplier.Type.Credits).getAmountAsString(), credit.amountText.text);
		screen.nextButton.SendMessage("OnClick");
		Engine.run(4f);
		SkipJobButton skip = find<JobBar>("Job2").skipButton;
		Assert.Equal("3", find<JobBar>("Job2").costText.text);

		// short of premium: the impulse buy dialog opens and the job stays
		skip.SendMessage("OnClick");
		Assert.NotNull(Object.FindObjectOfType<ImpulseBuyDialog>());
		Assert.False(player.isObjectiveComplete("job_job_unlock_cargo"));
		player.setPremium(5);
		skip.SendMessage("OnClick");
		Engine.run(2f);
		Assert.Equal(2, player.getPremium());
		Assert.Equal(5, player.getCounter(Job.STARS));
		Assert.Equal("job_deliver_cargo", player.getActiveJobs()[2]);
		Assert.Equal(Job.get("job_deliver_cargo").name, find<JobBar>("Job2").nameText.text);
	}

	[Fact]
	public void TheJobToasterShowsProgressDuringTheRun()
	{
		Player player = booted();
		player.replaceJob("job_first_flight", "job_deliver_cargo");
		TestGame.play(string.Empty);
		ProgressToaster toaster = Object.FindObjectOfType<ProgressToaster>();
		Engine.step();
		GameState.addToCounter(CounterJob.Type.deliver_cargo, 1);
		Engine.step();
		Job job = Job.get("job_deliver_cargo");
		Assert.Equal(job.descriptionShort, toaster.messageText.text);
		Assert.Equal(Loc.t("toaster_progress", "AMOUNT", "1", "TOTAL", "3"), toaster.progressText.text);
		Assert.Equal(1f / 3f, toaster.bar.fillAmount, 3);
	}

	[Fact]
	public void AchievementsUnlockThroughPlayGameServicesOnlyWhenSignedIn()
	{
		Player player = booted();
		GameState.reset();
		GameState.distance = 25000f;
		PlayGameServices.signOut();
		Achievement.updateAll(player);
		Achievement cheevo = Achievement.get("cheevo_explorer");
		Assert.Equal(2500f, cheevo.playerGetProgress(player));
		Assert.False(cheevo.playerHasCompleted(player));
		Assert.False(Achievement.get("cheevo_long_flight").playerHasCompleted(player));

		PlayGameServices.authenticate();
		Achievement.updateAll(player);
		Assert.True(Achievement.get("cheevo_long_flight").playerHasCompleted(player));
		Assert.Contains(Engine.log, l => l.EndsWith("achievement unlocked " + Achievement.get("cheevo_long_flight").androidId));
		Assert.Equal(5000f, cheevo.playerGetProgress(player));
		Assert.False(cheevo.playerHasCompleted(player));
	}
}
