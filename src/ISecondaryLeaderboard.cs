using System;
using System.Collections.Generic;
using UnityEngine;

public interface ISecondaryLeaderboard
{
	void logScore(int amount);
	void logDistance(int amount);
}
