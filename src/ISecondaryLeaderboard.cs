/*
 * A second place that scores and distances are posted to, beside the game's own leaderboards.
 */
public interface ISecondaryLeaderboard
{
	void logScore(int amount);
	void logDistance(int amount);
}
