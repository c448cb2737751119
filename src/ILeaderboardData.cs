using System;
using System.Collections.Generic;
using UnityEngine;

public interface ILeaderboardData
{
	void load();
	void reset();
	string getAvailabilityMessage();
	bool isLoaded();
	bool isAvailable();
	List<SocialUser> getLeaderboardData();
	void logScore(int score);
	void logDistance(int score);
	void loadHistoricalData();
}
