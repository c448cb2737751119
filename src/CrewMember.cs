/*
 * A crew member from the "crew" table. Hiring, levels and experience are stored on the Player: an
 * unlock flag "crew_" plus id, and counters "crew_level_" plus id and "crew_exp_" plus id.
 * Experience builds up to the cap set by the levels table. A level rises only through
 * playerLevelUp once the experience reaches the next threshold. Each level-up also raises the
 * shared crew_total_levels counter and credits level-up metagame jobs.
 */
using UnityEngine;

public class CrewMember : GameData
{
	public const string TYPE = "crew";
	public const string FILE = "crew";
	
	private const string PREFIX = "crew_";
	private const string LEVEL = "crew_level_";
	private const string EXP = "crew_exp_";
	public const string TOTAL_LEVELS = "crew_total_levels";

	public string name;
	public string title;
	public string race;
	public string powerupName;

	public string portrait;
	public string portraitLarge;
	public string portraitMini;
	public string portraitHud;

	public int hireCost;

	public float hireTime;

	/// <summary>
	/// Experience thresholds by level. levels[n] is the total experience needed to be at level n,
	/// the last index is the maximum level, and the last value is the experience cap.
	/// </summary>
	public int[] levels;

	public CrewMember(string key, JSONObject obj) : base(key, obj)
	{
		name = Loc.c(JSONUtils.getString(obj, "name", string.Empty));
		title = Loc.c(JSONUtils.getString(obj, "title", string.Empty));
		race = Loc.c(JSONUtils.getString(obj, "race", string.Empty));
		powerupName = Loc.c(JSONUtils.getString(obj, "powerupName", string.Empty));

		hireCost = JSONUtils.getInt(obj, "hireCost", 0);
		hireTime = JSONUtils.getFloat(obj, "hireTime", 0f);

		portrait = JSONUtils.getString(obj, "portrait", string.Empty);
		portraitLarge = JSONUtils.getString(obj, "portraitLarge", string.Empty);
		portraitMini = JSONUtils.getString(obj, "portraitMini", string.Empty);
		portraitHud = JSONUtils.getString(obj, "portraitHud", string.Empty);

		levels = JSONUtils.getIntArray(obj, "levels", 0);
	}

	public bool hasPlayerHired(Player player)
	{
		return player.checkUnlock(PREFIX+id);
	}

	public bool playerHire(Player player)
	{
		bool success = false;

		// The hired check comes first, so someone already hired is never charged. The credit spend
		// has to succeed before anything is unlocked.
		if (!hasPlayerHired(player) && Economy.spendCredits(player, hireCost, "hire_crew", "hire_crew_"+id))
		{
			success = true;
			player.setUnlock(PREFIX+id, true);

			// The new hire is placed in the slot after the current crew of the ship, e.g. two crew
			// already means slot 2.
			string[] currentCrew = getCurrentCrew(player);

			player.addCrew(id, currentCrew.Length);

			Track.instance.hireCrew(id);
		}
		
		return success;
	}

	public bool isActive()
	{
		bool returnVal = false;
		foreach (string crewMember in GameState.activeCrew) {
			if (crewMember == id) {
				returnVal = true;
				break;
			}
		}
		return returnVal;
	}

	/// <summary>
	/// Looks only at the crew list of the player's current ship.
	/// </summary>
	public bool isInPlayersShip(Player player)
	{
		Spaceship ship = Spaceship.getPlayerCurrentShip(player);
		string[] crew = player.getCrew(ship.crew);

		bool found = false;
		foreach (string c in crew) {
			if (c == id) {
				found = true;
				break;
			}
		}

		return found;
	}

	public void playerAssignToSlot(Player player, int slot)
	{
		if (hasPlayerHired(player))
		{
			player.addCrew(id, slot);
		}
	}

	public int playerCurrentLevel(Player player)
	{
		return player.getCounter(LEVEL + id);
	}

	public int playerCurrentExp(Player player)
	{
		return player.getCounter(EXP+id);
	}

	/// <summary>
	/// level must lie from 0 to maxLevel(). Any other value is outside the array.
	/// </summary>
	public int expForLevel(int level)
	{
		return levels[level];
	}

	public int expForNextLevel(int level)
	{
		// At or past the top level this returns the final threshold rather than indexing beyond
		// the array.
		if (level >= maxLevel())
		{
			return levels[maxLevel()];
		}
		
		return levels[level+1];
	}

	public int maxLevel()
	{
		return levels.Length-1;
	}

	public int maxExp()
	{
		return levels[levels.Length-1];
	}

	public void playerAddExp(Player player, int amt)
	{
		int curExp = playerCurrentExp(player);

		curExp += amt;
		// Experience is capped at the last threshold, so extra experience at the top is lost.
		curExp = Mathf.Min(curExp, maxExp());

		player.setCounter(EXP+id, curExp);
	}

	public bool playerCanLevelUp(Player player)
	{
		int curLev = playerCurrentLevel(player);
		int curExp = playerCurrentExp(player);
		
		// Levels rise one at a time. Experience of 300 with thresholds [0,100,250] at level 0
		// needs two calls to playerLevelUp to reach level 2.
		return curLev < maxLevel() && curExp >= expForLevel(curLev+1);
	}

	public void playerLevelUp(Player player)
	{
		if (playerCanLevelUp(player))
		{
			int curLev = playerCurrentLevel(player);
			curLev++;
			player.setCounter(LEVEL+id, curLev);

			// A shared counter of level-ups across all crew, used by playerGetTotalLevels.
			int total = player.getCounter(TOTAL_LEVELS);
			total++;
			player.setCounter(TOTAL_LEVELS, total);
			Job.playerCreditMetagameJobs(player, MetagameCounterJob.Type.levelup_crew);

			Track.instance.crewLevel(id, "level_"+curLev);
		}
	}

	public int playerGetTotalLevels(Player player)
	{
		return player.getCounter(TOTAL_LEVELS);
	}

	/// <summary>
	/// The fraction of the way from the current level's threshold to the next. With levels
	/// [0,100,250], level 1 and 175 experience, that is (175-100)/(250-100) = 0.5. At the top level
	/// it is 1.
	/// </summary>
	public float playerGetCurrentLevelProgress(Player player)
	{
		float progress = 1f;
		int currentLevel = playerCurrentLevel(player);
		if (currentLevel != maxLevel())
		{
			int levelTotal = expForNextLevel(currentLevel) - expForLevel(currentLevel);
			int levelCurrent = playerCurrentExp(player) - expForLevel(currentLevel);
			progress = levelCurrent/(float)levelTotal;
		}

		return progress;
	}

	////////////////
	/// GET METHODS
	////////////////

	public static string[] getCurrentCrew(Player player)
	{
		Spaceship ship = Spaceship.getPlayerCurrentShip(player);
		return player.getCrew(ship.crew);
	}
	
	/// <summary>
	/// True only when every crew entry in the table is at its maximum level for this player, which
	/// includes crew who aren't hired. It is also true when the table is empty.
	/// </summary>
	public static bool allMaxLevel(Player player)
	{
		bool returnVal = true;
		string[] keys = getAllKeys();

		foreach (var key in keys)
		{
			CrewMember member = CrewMember.get(key);
			int crewLevel = member.playerCurrentLevel(player);
			if (crewLevel < member.maxLevel())
			{
				returnVal = false;
				break;
			}
		}

		return returnVal;
	}
	
	public static CrewMember get (string key)
	{
		return getData(TYPE, key) as CrewMember;
	}
	
	public static string[] getAllKeys()
	{
		return getKeys(TYPE);
	}
}
