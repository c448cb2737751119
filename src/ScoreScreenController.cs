/*
 * Runs the results screen when a flight ends. Start reads the job count, then updatePlayer applies
 * the flight to the player, and then setupPage chooses which trigger steps run and starts the
 * first carousel rollout. updatePlayer applies high scores, crew experience, credits, distance,
 * multipliers, tutorials, jobs and achievements, then persists the user and reports the flight.
 * Other widgets find this controller by tag to reach its targets and multiplier bar.
 */
using UnityEngine;

public class ScoreScreenController : MonoBehaviour {
	public const string FLIGHT_COUNT = "flight_count";
	public Transform starTarget;
	public Transform crystalTarget;
	public MultiplierBar creditMultiplier;
	public TriggerChain jumpToJobEvent;
	public TriggerChain doMultiplierEvent;
	public TriggerChain skipMultiplierEvent;
	public TriggerChain addJobsEvent;
	public TriggerChain countUpJobEvent;
	public CarouselNextButton nextButton;
	/// <summary>
	/// Static, so the high score badge can read it through isNewHighScore after updatePlayer sets
	/// it.
	/// </summary>
	private static bool newHighScore = false;

	// Use this for initialization
	void Start () {
		// Must run before updatePlayer, which completes and refills jobs, so the job steps depend
		// on the jobs held during the flight.
		preSetupPage();
		updatePlayer();
		setupPage();
	}
	
	// Update is called once per frame
	void Update () {
	}

	private void updatePlayer () {
		Player player = Player.getCurrent();
		player.setCounter(FLIGHT_COUNT, player.getCounter(FLIGHT_COUNT) + 1);
		player.markLastFlightTime();
		int score = GameState.getScore();
		newHighScore = score > player.getHighScore();
		if(newHighScore) {
			player.setHighScore(score);
		}
		if(score > player.getThisWeekHighScore()){
			player.setThisWeekHighScore(score);
		}
		string[] crew = CrewMember.getCurrentCrew(player);
		int exp = GameState.getScore();
		float experienceMultiplier = Reward.getPremiumXPMultiplier(player);
		// The score is scaled by the premium XP multiplier: score 1000 at 1.5 gives each crew
		// member 1500 experience.
		exp = (int) (exp * experienceMultiplier);
		bool crewLevelUp = false;
		foreach(string cm in crew){
			CrewMember member = CrewMember.get(cm);
			member.playerAddExp(player, exp);
			// Loops so that one large experience gain can raise several levels.
			while(member.playerCanLevelUp(player)){
				crewLevelUp = true;
				member.playerLevelUp(player);
			}
		}

		// The final coins, after every multiplier, are what the player actually receives.
		Economy.addCredits(player, GameState.getCoinsFinal(), "flight_complete", "results");

		if(GameState.distance > player.getFarthestDistance()) {
			player.setFarthestDistance((int)GameState.distance);
		}

		Multiplier.playerUpdateMutliplier(player, Multiplier.Type.Credits);
		player.addDistance(GameState.distance);

		//If this was a tutorial level mark it as complete
		if(GlobalState.enableTutorials && player.nextTutorial() != string.Empty && GameState.tutorialComplete){
			player.removeTutorial(player.nextTutorial());
		}
		if(GameState.backdrop.Length > 0) {
			player.setCurrentZone(GameState.backdrop);
		}

		//Update Missions
		bool anyComplete = false;
		string[] activeJobs = Job.playerActiveJobs(player);
		foreach(string jobID in activeJobs) {
			if(jobID != string.Empty) {
				Job job = Job.get(jobID);
				job.playerUpdate(player);
				// The try-complete call comes before the || so it runs for every job, even after
				// one has already completed.
				anyComplete = job.playerTryComplete(player) || anyComplete;
			}
		}

		Achievement.updateAll(player);

		//Update Score
		Multiplier.playerUpdateMutliplier(player, Multiplier.Type.Score);

		// Refilling after completion replaces the jobs that were just finished.
		Job.playerFillJobs(player);
		// Persisted only after every change above has been applied.
		User.getCurrent().persist();
		Track.instance.flightComplete(
			GameState.getScore(), GameState.getCoinsFinal(), GameState.getCoins(), GameState.sector, (int) GameState.distance);
		if(GlobalState.leaderboardManager != null){
			GlobalState.leaderboardManager.logScore(GameState.getScore());
			GlobalState.leaderboardManager.logDistance((int) GameState.distance);
		}
		// Any notable result makes the rate dialog eligible to appear on the next page change.
		if(newHighScore || crewLevelUp || anyComplete){
			RateUsDialog.markDisplayable();
		}
	}

	private void preSetupPage() {
		bool fewJobs = (Player.getCurrent().getActiveJobs().Length < 1);
		addJobsEvent.stepActive = fewJobs;
		countUpJobEvent.stepActive = !fewJobs;
	}

	private void setupPage() {
		//setup Job Results Page
		Player player = Player.getCurrent();
		string[] crew = CrewMember.getCurrentCrew(player);
		// With no crew, the crew page is skipped and the carousel jumps to page 1.
		if(crew.Length < 1){
			nextButton.skipToPage(1);
			jumpToJobEvent.stepActive = true;
		} else {
			jumpToJobEvent.stepActive = false;
		}

		//setup multiplier page
		bool showMultiplier = GameState.getCoins() != GameState.getCoinsFinal();
		doMultiplierEvent.stepActive = showMultiplier;
		skipMultiplierEvent.stepActive = !showMultiplier;
		nextButton.rollouts[0].Begin();
	}

	public static bool isNewHighScore() {
		return newHighScore;
	}

	/// <summary>
	/// Expects the object tagged UIBasePanel to carry this controller.
	/// </summary>
	public static ScoreScreenController find() {
		return GameObject.FindGameObjectWithTag("UIBasePanel").GetComponent<ScoreScreenController>();
	}
}
