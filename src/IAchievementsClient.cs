/*
 * The platform's achievements: whether they can be unlocked now, and unlocking one.
 */
public interface IAchievementsClient
{
	bool canUnlockAchievement();
	void unlockAchievement(Achievement cheevo);
}
