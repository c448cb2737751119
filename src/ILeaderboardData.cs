/*
 * Where LeaderboardManager gets its players and scores from, and posts new ones to: loads this
 * week's and all-time boards, builds last week's snapshot, and says whether it can be used.
 */
using System.Collections.Generic;

public interface ILeaderboardData
{
	void load();
	void reset();
	string getAvailabilityMessage();
	bool isLoaded();
	bool isAvailable();
	List<SocialUser> getLeaderboardData();
	void logScore(int score);
	void logDistance(int distance);
	void loadHistoricalData();
}
