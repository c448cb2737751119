/*
 * Animates two coin labels in stages: counter shows this flight's coins, and totalCounter shows
 * the player's prior credits plus those coins. CountUp runs from zero to the base coins,
 * MultiplyUp to the multiplied coins, PremiumUp to the final coins, and Skip jumps both labels to
 * the final value.
 */
using UnityEngine;

public class CountupCoinText : MonoBehaviour {

	public CountUpText counter;
	public CountUpText totalCounter;
	private int startValue;

	// Use this for initialization
	void Awake () {
		counter.startValue = 0;
		counter.completetion = 0.0f;
		// Read in Awake, so it holds the credits before the score screen's Start adds this
		// flight's coins.
		startValue = Player.getCurrent().getCredits();
		totalCounter.startValue = startValue;
		totalCounter.completetion = 0.0f;
	}

	void Start() {
	}

	void CountUp(){
		counter.endValue = GameState.getCoins();
		counter.counting = true;
		totalCounter.endValue = startValue + GameState.getCoins();
		totalCounter.counting = true;
	}

	void MultiplyUp(){
		counter.startValue = GameState.getCoins();
		counter.endValue = GameState.getCoinsMultiplied();
		counter.completetion = 0.0f;
		counter.counting = true;
		totalCounter.startValue = startValue + GameState.getCoins();
		totalCounter.endValue = startValue + GameState.getCoinsMultiplied();
		totalCounter.completetion = 0.0f;
		totalCounter.counting = true;
	}

	void PremiumUp(){
		counter.startValue = GameState.getCoinsMultiplied();
		counter.endValue = GameState.getCoinsFinal();
		counter.completetion = 0.0f;
		counter.counting = true;
		totalCounter.startValue = startValue + GameState.getCoinsMultiplied();
		totalCounter.endValue = startValue + GameState.getCoinsFinal();
		totalCounter.completetion = 0.0f;
		totalCounter.counting = true;
	}

	/// <summary>
	/// Completion set to 1 with counting off shows the final value at once.
	/// </summary>
	void Skip(){
		counter.endValue = GameState.getCoinsFinal();
		counter.completetion = 1.0f;
		counter.counting = false;
		totalCounter.endValue = startValue + GameState.getCoinsFinal();
		totalCounter.completetion = 1.0f;
		totalCounter.counting = false;
	}
}
