/*
 * Jobs are player objectives loaded from the "job" table. Each one's progress and completion are
 * stored on the Player under "job_" plus its id, and the job is scored by a behaviour object
 * looked up by its type string. A player holds up to MAX_JOBS active jobs drawn in the order of
 * the jobOrder file. Completing or skipping a job awards its stars and replaces it with the next
 * eligible job, or with an empty slot when none is left. registerTypes and loadOrder must run
 * before any progress or job selection, which GameData does during parsing.
 */
using UnityEngine;
using System.Collections.Generic;

public class Job : GameData
{
	public const string TYPE = "job";
	public const string FILE = "job";
	public const string JOB_ORDER_FILE = "jobOrder";

	public const int MAX_JOBS = 3;
	
	const string PREFIX = "job_";
	public const string STARS = "job_stars_earned";
	public const string EMPTY = "";

	public string type;
	public float amount;
	public bool singleRun;

	public string icon;
	public string name;
	public string description;
	public string descriptionShort;
	public int rewardStars;
	/// <summary>
	/// Full skip price in premium currency for a job with no progress. playerSkipCost scales it
	/// down.
	/// </summary>
	private int skipCost;

	public string showMeMenu;

	public float toastInterval;

	/// <summary>
	/// Job ids in the order they are offered. Ids with no enabled entry are skipped.
	/// </summary>
	private static string[] jobOrder;
	
	public Job(string id, JSONObject obj) : base(id, obj)
	{
		type = JSONUtils.getString(obj, "type", string.Empty);
		amount = JSONUtils.getFloat(obj, "amount", 0f);
		singleRun = JSONUtils.getBool(obj, "singleRun", false);
		icon = JSONUtils.getString(obj, "icon", "job_icon");
		name = Loc.c(JSONUtils.getString(obj, "name", string.Empty));
		description = Loc.c(JSONUtils.getString(obj, "description", string.Empty));
		descriptionShort = Loc.c (JSONUtils.getString (obj, "descriptionShort", string.Empty));
		rewardStars = JSONUtils.getInt(obj, "rewardStars", 0);
		skipCost = JSONUtils.getInt(obj, "skipCost", 0);
		showMeMenu = JSONUtils.getString(obj, "showMeMenu", string.Empty);   
		toastInterval = JSONUtils.getFloat(obj, "toastInterval", 0f);
	}

	public bool playerHasCompleted(Player player)
	{
		return player.isObjectiveComplete(PREFIX+id);
	}

	public bool playerEligable(Player player)
	{
		// A job can be offered only if it isn't completed and isn't already one of the player's
		// active jobs.
		return !playerHasCompleted(player) && !player.hasActiveJob(id);
	}

	public float playerGetProgress(Player player)
	{
		return player.getObjectiveProgress(PREFIX+id);
	}

	public float playerGetProgressPercent(Player player)
	{
		return Mathf.Clamp(playerGetProgress(player)/amount, 0f, 1f);
	}

	//DOES NOT SET TO PLAYER
	public float playerGetProgressWithFlight(Player player)
	{
		float flightProg = playerGetProgress(player);
		// singleRun jobs drop stored progress, so only the current flight counts toward them.
		if (singleRun)
		{
			flightProg = 0;
		}

		flightProg += types[type].getGameProgress();

		return flightProg; 
	}

	public float playerGetProgressWithFlightPercent(Player player)
	{
		return Mathf.Clamp(playerGetProgressWithFlight(player)/amount, 0f, 1f);
	}

	public void playerSetProgress(Player player, float newAmount)
	{
		// Stored progress is capped at the target amount.
		newAmount = Mathf.Min(newAmount, amount);
		player.setObjectiveProgress(PREFIX+id, newAmount);
	}

	public void playerUpdate(Player player)
	{
		float curProg = playerGetProgressWithFlight(player);
		player.setObjectiveProgress(PREFIX+id, curProg);
	}

	public bool playerTryComplete(Player player)
	{
		bool returnVal = false;

		float curAmount = playerGetProgress(player);

		// A job type that can auto-complete forces completion even for a job already completed.
		// complete() still awards stars only once, but tracking and replacement run again.
		bool completed = !playerHasCompleted(player) && curAmount >= amount;
		if (types[type].canAutoComplete())
		{
			completed = true;
		}

		if (completed)
		{
			complete(player);
			Track.instance.jobComplete(id, "completed");
			returnVal = true;
		}

		if (returnVal)
		{
			replaceWithNewJob(player);
		}
		
		return returnVal;
	}

	/// <summary>
	/// Charges for the share of progress left, rounded up. With skipCost 10 and 35% progress, that
	/// is ceil(0.65 × 10) = 7. singleRun jobs count the current flight, and other jobs count stored
	/// progress.
	/// </summary>
	public int playerSkipCost(Player player)
	{
		float prog = 0f;
		if (singleRun)
		{
			prog = playerGetProgressWithFlightPercent(player);
		}
		else
		{
			prog = playerGetProgressPercent(player);
		}

		float percentLeft = 1 - prog;

		return Mathf.CeilToInt(percentLeft * skipCost);
	}

	public bool playerSkip(Player player)
	{
		bool success = false;

		int cost = playerSkipCost(player);
		// A job already at full progress costs 0 and can't be skipped this way. The premium spend
		// must succeed before completion.
		if (cost > 0 && Economy.spendPremium(player, cost, "skip_job", "skip_job_"+id))
		{
			Track.instance.jobComplete(id, "skipped");
			complete(player);
			success = true;
		}

		if (success)
		{
			replaceWithNewJob(player);
		}

		return success;
	}

	public static void playerCreditMetagameJobs(Player p, MetagameCounterJob.Type type)
	{
		Debug.Log("META: "+type);
		string[] jobs = p.getActiveJobs();
		foreach (string jobID in jobs)
		{
			// Empty strings mark open job slots and are skipped.
			if (jobID != string.Empty)
			{
				Job job = Job.get(jobID);
				job.playerCreditMetagame(p, type);
			}
		}
	}

	void playerCreditMetagame(Player p, MetagameCounterJob.Type type)
	{
		Debug.Log("META_JOB: "+id);
		// Only jobs whose type is a MetagameCounterJob take metagame credit, and only for the
		// event types that their job accepts.
		if(types[this.type] is MetagameCounterJob)
		{
			Debug.Log("META_JOB_OF_TYPE");

			MetagameCounterJob job = (MetagameCounterJob)types[this.type];

			if (job.shouldCreditJob(type))
			{
				Debug.Log("META_JOB_CREDITING");
				float cur = playerGetProgress(p);

				// Each matching event adds 1, capped at amount by playerSetProgress.
				playerSetProgress(p, cur+1f);
			}
		}
	}

	void complete(Player player)
	{
		if (!playerHasCompleted(player))
		{
			player.completeObjective(PREFIX+id);
			
			// Stars are added only on the first completion, guarded by the check above.
			int curStars = player.getCounter(STARS);
			curStars += rewardStars;
			player.setCounter(STARS, curStars);
		}
	}

	void replaceWithNewJob(Player player)
	{
		// An empty result clears the slot. Otherwise the finished job's slot takes the next job.
		string nextKey = playerGetNext(player);
		if (nextKey == string.Empty)
		{
			player.replaceJob(id, string.Empty);
		}
		else
		{
			player.replaceJob(id, nextKey);
		}
	}

	public static string[] playerActiveJobs(Player player)
	{
		return player.getActiveJobs();
	}

	/// <summary>
	/// Returns the first id in jobOrder that has enabled data and is eligible, or an empty string
	/// when no id qualifies.
	/// </summary>
	public static string playerGetNext(Player player)
	{
		string returnVal = string.Empty;

		for (int i = 0; i < jobOrder.Length; i++)
		{
			string jobID = jobOrder[i];
			if (hasData(TYPE, jobID))
			{
				Job job = get(jobID);
				if (job.playerEligable(player))
				{
					returnVal = jobID;
					break;
				}
			}
		}

		return returnVal;
	}

	public static void playerFillJobs(Player player)
	{
		string nextKey = playerGetNext(player);
		// Adding a job makes it active, which makes it ineligible. The next call therefore returns
		// a different id, and the loop ends when the slots are full or no job is left.
		while( nextKey != string.Empty && player.getActiveJobs().Length < MAX_JOBS)
		{
			player.addActiveJob(nextKey);
			Debug.Log("New Job: "+nextKey);
			nextKey = playerGetNext(player);
		}
	}

	public static bool playerHasJobNumber(Player player, int jobNumber)
	{
		string[] jobs = player.getActiveJobs();
		// The index must be inside the list and the slot must hold a job, so an empty slot counts
		// as no job.
		return jobs.Length > jobNumber && jobs[jobNumber] != string.Empty; 
	}

	public static Job playerGetJobNumber(Player player, int jobNumber)
	{
		string[] jobs = player.getActiveJobs();
		return get(jobs[jobNumber]);
	}

	/// GET METHODS
	
	public static Job get (string key)
	{
		return getData(TYPE, key) as Job;
	}
	
	public static string[] getAllKeys()
	{
		return getKeys(TYPE);
	}

	/// <summary>
	/// Job behaviours keyed by getTypeString(). A later registration with the same string replaces
	/// an earlier one.
	/// </summary>
	private static Dictionary<string, IJob> types;
	public static void registerTypes()
	{
		types = new Dictionary<string, IJob>();

		registerType(new DistanceJob());
		registerType(new TrivialJob());
		registerType(new ScoreJob());
		registerType(new CreditJob());
		registerType(new SessionJob());
		registerType(new SectorJob());
		registerType(new OwnShipsJob());
		registerType(new UnlockJob(Tutorials.getCounterKey(Tutorials.Hook.cargo)));
		registerType(new UnlockJob(Tutorials.getCounterKey(Tutorials.Hook.crew)));
		registerType(new UnlockJob(Tutorials.getCounterKey(Tutorials.Hook.shields)));

		// One counter job is registered for each enum value except none.
		var counterTypes =  System.Enum.GetValues(typeof(CounterJob.Type));
		foreach (CounterJob.Type ct in counterTypes) {
			if (ct != CounterJob.Type.none) {
				registerType(new CounterJob(ct));
			}
		}

		var metaTypes = System.Enum.GetValues(typeof(MetagameCounterJob.Type));
		foreach (MetagameCounterJob.Type ct in metaTypes) {
			if (ct != MetagameCounterJob.Type.none) {
				registerType(new MetagameCounterJob(ct));
			}
		}
	}

	static void registerType(IJob job)
	{
		types[job.getTypeString()] = job;
	}

	public static void loadOrder(JSONObject data)
	{
		// Reads a string array stored under the key "jobOrder" inside the jobOrder file.
		jobOrder = JSONUtils.getStringArray(data, JOB_ORDER_FILE, string.Empty);
	}

	public static IJob getType(string type)
	{
		return types[type];
	}
}
