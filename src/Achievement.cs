/*
 * An achievement loaded from the "achievement" data table. It stores its progress and completion
 * on the Player under the key "cheevo_" plus its id. Progress adds the progress of the current
 * flight, read from the job type named by type, to the stored total. Completion needs the stored
 * total to reach amount and needs the achievements service to allow unlocking.
 */
using UnityEngine;

public class Achievement : GameData
{
	public const string TYPE = "achievement";
	public const string FILE = "achievement";

	private const string PREFIX = "cheevo_";
	
	public string type;
	public float amount;
	public bool singleRun;

	public string androidId;
	public string iosId;
	public Achievement(string id, JSONObject obj) : base(id, obj)
	{
		type = JSONUtils.getString(obj, "type", string.Empty);
		amount = JSONUtils.getFloat(obj, "amount", 0f);
		singleRun = JSONUtils.getBool(obj, "singleRun", false);
		androidId = JSONUtils.getString(obj, "androidId", string.Empty);
		iosId = JSONUtils.getString(obj, "iosId", string.Empty);

	}

	public bool playerHasCompleted(Player player)
	{
		return player.isObjectiveComplete(PREFIX+id);
	}

	public void playerUpdate(Player player)
	{
		float curProg = playerGetProgressWithFlight(player);
		player.setObjectiveProgress(PREFIX+id, curProg);
	}

	public float playerGetProgress(Player player)
	{
		return player.getObjectiveProgress(PREFIX+id);
	}

	//DOES NOT SET TO PLAYER
	public float playerGetProgressWithFlight(Player player)
	{
		float flightProg = 0f;
		// A singleRun achievement ignores stored progress, so only one flight can satisfy it.
		// Otherwise flights add up, e.g. 40 stored plus 25 this flight gives 65.
		if (!singleRun)
		{
			flightProg = playerGetProgress(player);
		}
		
		// type must name a job type registered by Job.registerTypes, because Job.getType indexes a
		// dictionary with it.
		flightProg += Job.getType(type).getGameProgress();
		return flightProg;
	}

	public bool playerTryComplete(Player player)
	{
		bool returnVal = false;

		// Checks the stored progress, not the flight total, so playerUpdate must run first for the
		// current flight to count.
		if (!playerHasCompleted(player))
		{
			float curAmount = playerGetProgress(player);
			bool completed = curAmount >= amount;

			// When unlocking isn't active, the achievement stays incomplete and a later call can
			// still complete it.
			if (completed && unlockingActive())
			{
				complete(player);
				Track.instance.jobComplete(id, "completed");
				GlobalState.cheevos.unlockAchievement(this);
				returnVal = true;
				Debug.Log("Cheevo "+id+" COMPLETED");
			}
		}

		return returnVal;
	}

	/// <summary>
	/// The guard makes completion idempotent, so a second call doesn't record the objective again.
	/// </summary>
	private void complete(Player player)
	{
		if (!playerHasCompleted(player))
		{
			player.completeObjective(PREFIX+id);
		}
	}

	public static void updateAll(Player p)
	{
		// For each achievement, saves progress before trying to complete it, so the flight just
		// played is counted in the same pass.
		string[] allKeys = getAllKeys();
		foreach (var key in allKeys)
		{
			Debug.Log("evaluating "+key);
			Achievement cheevo = Achievement.get(key);
			cheevo.playerUpdate(p);
			cheevo.playerTryComplete(p);
		}
	}
	
	public static bool unlockingActive()
	{
		return GlobalState.cheevos != null && GlobalState.cheevos.canUnlockAchievement();
	}
	
	/// GET METHODS
	
	public static Achievement get (string key)
	{
		return getData(TYPE, key) as Achievement;
	}
	
	public static string[] getAllKeys()
	{
		return getKeys(TYPE);
	}
}
