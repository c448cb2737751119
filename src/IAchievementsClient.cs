using System;
using System.Collections.Generic;
using UnityEngine;

public interface IAchievementsClient
{
	bool canUnlockAchievement();
	void unlockAchievement(Achievement cheevo);
}
