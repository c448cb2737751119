/*
 * Counts the score label up from zero to this flight's score on CountUp, and Skip shows the final
 * score at once.
 */
using UnityEngine;

public class CountupScoreText : MonoBehaviour {

	public CountUpText counter;

	private int startValue;

	// Use this for initialization
	void Awake () {
	}
	
	void Start () {
		counter.startValue = 0;
		counter.completetion = 0.0f;
	}

	void CountUp(){
		counter.endValue = GameState.getScore();
		counter.counting = true;
	}

	void Skip(){
		counter.endValue = GameState.getScore();
		counter.counting = false;
		counter.completetion = 1.0f;
	}

}
