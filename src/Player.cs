/*
 * One player's save: unlock flags, counters, daily counters (cleared when the day changes),
 * credits and premium currency, active jobs and objective progress, ship crew, the selected ship
 * and its colours, time stamps, high scores, distance and the queue of tutorial missions still to
 * fly. The current player belongs to the current User, which keeps it in PlayerPrefs as the JSON
 * text that serialize gives.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text.Json;

public class Player
{
	const string LAST_FLIGHT = "last_flight";
	public const string TOTAL_DISTANCE = "total_distance";

	/// <summary>
	/// Everything that is saved. Public fields, so the JSON serializer writes and reads them all.
	/// </summary>
	private class Data
	{
		public Dictionary<string, bool> unlocks = new Dictionary<string, bool>();
		public Dictionary<string, int> counters = new Dictionary<string, int>();
		public Dictionary<string, int> dailyCounters = new Dictionary<string, int>();
		public DateTime dailyDate = DateTime.Today;
		public int credits;
		public int premium;
		public List<string> activeJobs = new List<string>();
		public Dictionary<string, float> objectiveProgress = new Dictionary<string, float>();
		public List<string> completedObjectives = new List<string>();
		public List<string> crew = new List<string>();
		public string selectedShip = string.Empty;
		public Dictionary<string, string> shipColors = new Dictionary<string, string>();
		public Dictionary<string, DateTime> timeStamps = new Dictionary<string, DateTime>();
		public int highScore;
		public int thisWeekHighScore;
		public int lastWeekHighScore;
		public int farthestDistance;
		public List<string> tutorials = new List<string>();
	}

	static readonly JsonSerializerOptions JSON_OPTIONS = new JsonSerializerOptions { IncludeFields = true };

	private Data data;

	/// <summary>
	/// A new player. With tutorials and the intro on, the intro mission is queued as its first
	/// flight.
	/// </summary>
	public Player()
	{
		data = new Data();
		if (GlobalState.enableTutorials && GlobalState.playIntroTutorial)
		{
			data.tutorials.Add(Tutorials.getIntroMission());
		}
	}

	private Player(Data saved)
	{
		data = saved;
	}

	public string serialize()
	{
		return JsonSerializer.Serialize(data, JSON_OPTIONS);
	}

	public static Player deserialize(string text)
	{
		return new Player(JsonSerializer.Deserialize<Data>(text, JSON_OPTIONS));
	}

	public static Player getCurrent()
	{
		return User.getCurrent().player;
	}

	/// UNLOCKS AND COUNTERS

	public bool checkUnlock(string key)
	{
		bool value;
		return data.unlocks.TryGetValue(key, out value) && value;
	}

	public void setUnlock(string key, bool value)
	{
		data.unlocks[key] = value;
	}

	public int getCounter(string key)
	{
		int value;
		data.counters.TryGetValue(key, out value);
		return value;
	}

	public void setCounter(string key, int value)
	{
		data.counters[key] = value;
	}

	public int getDailyCounter(string key)
	{
		checkDay();
		int value;
		data.dailyCounters.TryGetValue(key, out value);
		return value;
	}

	public void setDailyCounter(string key, int value)
	{
		checkDay();
		data.dailyCounters[key] = value;
	}

	/// <summary>
	/// Daily counters count from zero again on a new day.
	/// </summary>
	private void checkDay()
	{
		if (data.dailyDate != DateTime.Today)
		{
			data.dailyCounters.Clear();
			data.dailyDate = DateTime.Today;
		}
	}

	/// CURRENCY

	public int getCredits()
	{
		return data.credits;
	}

	public void setCredits(int amount)
	{
		data.credits = amount;
	}

	public int getPremium()
	{
		return data.premium;
	}

	public void setPremium(int amount)
	{
		data.premium = amount;
	}

	/// JOBS AND OBJECTIVES

	/// <summary>
	/// The job slots in order. An empty string is a slot left open when no job could replace a
	/// finished one.
	/// </summary>
	public string[] getActiveJobs()
	{
		return data.activeJobs.ToArray();
	}

	public bool hasActiveJob(string jobId)
	{
		return data.activeJobs.Contains(jobId);
	}

	/// <summary>
	/// Fills the first open slot, or adds a slot when none is open.
	/// </summary>
	public void addActiveJob(string jobId)
	{
		int open = data.activeJobs.IndexOf(string.Empty);
		if (open >= 0)
		{
			data.activeJobs[open] = jobId;
		}
		else
		{
			data.activeJobs.Add(jobId);
		}
	}

	public void replaceJob(string oldJobId, string newJobId)
	{
		int slot = data.activeJobs.IndexOf(oldJobId);
		if (slot >= 0)
		{
			data.activeJobs[slot] = newJobId;
		}
	}

	public bool isObjectiveComplete(string key)
	{
		return data.completedObjectives.Contains(key);
	}

	public void completeObjective(string key)
	{
		if (!data.completedObjectives.Contains(key))
		{
			data.completedObjectives.Add(key);
		}
	}

	public float getObjectiveProgress(string key)
	{
		float value;
		data.objectiveProgress.TryGetValue(key, out value);
		return value;
	}

	public void setObjectiveProgress(string key, float progress)
	{
		data.objectiveProgress[key] = progress;
	}

	/// CREW AND SHIPS

	/// <summary>
	/// The crew in the ship's slots, first slot first, at most maxCount of them.
	/// </summary>
	public string[] getCrew(int maxCount)
	{
		int count = Math.Min(maxCount, data.crew.Count);
		return data.crew.GetRange(0, count).ToArray();
	}

	/// <summary>
	/// Puts the crew member in the slot. Whoever held that slot moves to the member's old slot,
	/// or leaves the crew when the member had none. A slot past the last one adds the member at
	/// the end.
	/// </summary>
	public void addCrew(string crewId, int slot)
	{
		int old = data.crew.IndexOf(crewId);
		if (slot < data.crew.Count)
		{
			if (old >= 0)
			{
				data.crew[old] = data.crew[slot];
			}
			data.crew[slot] = crewId;
		}
		else
		{
			if (old >= 0)
			{
				data.crew.RemoveAt(old);
			}
			data.crew.Add(crewId);
		}
	}

	/// <summary>
	/// The chosen ship, or the starting ship named in the constants before any choice.
	/// </summary>
	public string getSelectedShip()
	{
		return data.selectedShip.Length > 0 ? data.selectedShip : Constants.getString("startingShip");
	}

	public void setSelectedShip(string shipId)
	{
		data.selectedShip = shipId;
	}

	/// <summary>
	/// The colour id stored under key, or an empty string when none was chosen.
	/// </summary>
	public string getShipColor(string key)
	{
		string value;
		return data.shipColors.TryGetValue(key, out value) ? value : string.Empty;
	}

	public void setShipColor(string key, string colorId)
	{
		data.shipColors[key] = colorId;
	}

	/// TIME STAMPS

	public DateTime getTimeStamp(string key, DateTime defaultValue)
	{
		DateTime value;
		return data.timeStamps.TryGetValue(key, out value) ? value : defaultValue;
	}

	public void setTimeStamp(string key, DateTime time)
	{
		data.timeStamps[key] = time;
	}

	public DateTime getLastFlightTime()
	{
		return getTimeStamp(LAST_FLIGHT, DateTime.MinValue);
	}

	public void markLastFlightTime()
	{
		setTimeStamp(LAST_FLIGHT, DateTime.Now);
	}

	/// SCORES AND DISTANCE

	/// <summary>
	/// A new week: this week's best becomes last week's, and this week starts from zero.
	/// </summary>
	public void resetWeeklyHighScore()
	{
		data.lastWeekHighScore = data.thisWeekHighScore;
		data.thisWeekHighScore = 0;
	}

	/// <summary>
	/// A new week after two or more without flights: nothing is carried over.
	/// </summary>
	public void clearWeeklyHighScore()
	{
		data.lastWeekHighScore = 0;
		data.thisWeekHighScore = 0;
	}

	public int getLastWeekHighScore()
	{
		return data.lastWeekHighScore;
	}

	public int getThisWeekHighScore()
	{
		return data.thisWeekHighScore;
	}

	public void setThisWeekHighScore(int score)
	{
		data.thisWeekHighScore = score;
	}

	public int getHighScore()
	{
		return data.highScore;
	}

	public void setHighScore(int score)
	{
		data.highScore = score;
	}

	public int getFarthestDistance()
	{
		return data.farthestDistance;
	}

	public void setFarthestDistance(int distance)
	{
		data.farthestDistance = distance;
	}

	/// <summary>
	/// Adds a flight's whole distance to the counter TOTAL_DISTANCE.
	/// </summary>
	public void addDistance(float distance)
	{
		setCounter(TOTAL_DISTANCE, getCounter(TOTAL_DISTANCE) + (int)distance);
	}

	/// TUTORIALS AND ZONE

	/// <summary>
	/// The tutorial mission to fly next, or an empty string when none is queued.
	/// </summary>
	public string nextTutorial()
	{
		return data.tutorials.Count > 0 ? data.tutorials[0] : string.Empty;
	}

	public void addTutorial(string tutorial)
	{
		data.tutorials.Add(tutorial);
	}

	/// <summary>
	/// Takes a tutorial mission off the queue once it is flown; a mission that teaches a hook (its
	/// id is the hook's counter key) sets that hook.
	/// </summary>
	public void removeTutorial(string tutorial)
	{
		if (data.tutorials.Remove(tutorial))
		{
			foreach (Tutorials.Hook hook in Enum.GetValues(typeof(Tutorials.Hook)))
			{
				if (Tutorials.getCounterKey(hook) == tutorial)
				{
					Tutorials.triggerHook(hook, this);
				}
			}
		}
	}

	/// <summary>
	/// The zone the last flight reached: reaching a zone unlocks its backdrop.
	/// </summary>
	public void setCurrentZone(string backdropId)
	{
		Backdrop.get(backdropId).playerGrantBackrop(this);
	}
}
