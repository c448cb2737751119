/*
 * The ship's afterburner: while its boost is on (AfterburnAction along the path) the ship flies
 * faster by the boost's speed, through GameState.speedBoost.
 */
using UnityEngine;

public class Afterburner : MonoBehaviour
{
	public void enableBoost(bool enabled, float speedBoost)
	{
		GameState.speedBoost = enabled ? speedBoost : 0f;
	}
}
