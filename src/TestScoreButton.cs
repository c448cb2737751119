/*
 * Each frame, displays the static msg that the leaderboard and login code write status text into;
 * a click posts a score of 1 through the leaderboard manager.
 */
using UnityEngine;

public class TestScoreButton : MonoBehaviour {

	public static string msg;
	public UILabel msgBox;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		msgBox.text = msg;
	}

	void OnClick(){
		GlobalState.leaderboardManager.logScore(1);
	}
}
