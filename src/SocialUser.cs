/*
 * A player on the leaderboards: the current player (id "current_user_id"), a Facebook friend or a
 * computer player, with a best score and distance of all time and of this week. The other players
 * are kept by id in a registry. The current player's bests come from the saved Player and from
 * the runs posted since; a new score or distance only ever raises them.
 */
using System.Collections.Generic;

public class SocialUser
{
	public const string CURRENT_ID = "current_user_id";

	public string id;
	public string firstName = string.Empty;
	public string picture = string.Empty;
	public bool friend;
	public int highScore;
	public int highScoreWeekly;
	public int distance;
	public int distanceWeekly;

	private static SocialUser current;
	private static Dictionary<string, SocialUser> users = new Dictionary<string, SocialUser>();

	public void setScore(LeaderboardManager.Type type, int score)
	{
		switch (type)
		{
		case LeaderboardManager.Type.Score:
			highScore = score;
			break;
		case LeaderboardManager.Type.ScoreWeekly:
			highScoreWeekly = score;
			break;
		case LeaderboardManager.Type.Distance:
			distance = score;
			break;
		case LeaderboardManager.Type.DistanceWeekly:
			distanceWeekly = score;
			break;
		}
	}

	public int getScore(LeaderboardManager.Type type)
	{
		switch (type)
		{
		case LeaderboardManager.Type.Score:
			return highScore;
		case LeaderboardManager.Type.ScoreWeekly:
			return highScoreWeekly;
		case LeaderboardManager.Type.Distance:
			return distance;
		default:
			return distanceWeekly;
		}
	}

	/// <summary>
	/// Scores as numbers; distances in parsecs, as the flight shows them.
	/// </summary>
	public string getScoreString(LeaderboardManager.Type type)
	{
		int score = getScore(type);
		if (type == LeaderboardManager.Type.Distance || type == LeaderboardManager.Type.DistanceWeekly)
		{
			int parsecs = (int)(score * Constants.getFloat("distanceScale"));
			return Loc.t("distance", "AMOUNT", parsecs.ToString());
		}
		return score.ToString();
	}

	public void newScore(int score)
	{
		highScore = System.Math.Max(highScore, score);
		highScoreWeekly = System.Math.Max(highScoreWeekly, score);
	}

	public void newDistance(int distance)
	{
		this.distance = System.Math.Max(this.distance, distance);
		distanceWeekly = System.Math.Max(distanceWeekly, distance);
	}

	public static SocialUser getCurrent()
	{
		return current;
	}

	public static void buildCurrent()
	{
		current = new SocialUser();
		current.id = CURRENT_ID;
		updateCurrent();
	}

	/// <summary>
	/// Brings the current player's bests up to those saved on the Player.
	/// </summary>
	public static void updateCurrent()
	{
		Player player = Player.getCurrent();
		current.highScore = System.Math.Max(current.highScore, player.getHighScore());
		current.highScoreWeekly = System.Math.Max(current.highScoreWeekly, player.getThisWeekHighScore());
		current.distance = System.Math.Max(current.distance, player.getFarthestDistance());
	}

	public static bool exists(string id)
	{
		return users.ContainsKey(id);
	}

	public static SocialUser get(string id)
	{
		return users[id];
	}

	public static void add(SocialUser user)
	{
		users[user.id] = user;
	}

	/// <summary>
	/// Friends who have a score this week.
	/// </summary>
	public static int getNumActiveFriends()
	{
		int count = 0;
		foreach (SocialUser user in users.Values)
		{
			if (user.friend && user.highScoreWeekly > 0)
			{
				count++;
			}
		}
		return count;
	}
}
