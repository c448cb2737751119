/*
 * Starts hidden, and Activate shows the badge and plays a sound only when this flight set a new
 * high score.
 */
using UnityEngine;

public class HighScoreBadge : MonoBehaviour {

	public GameObject target;
	public AudioClip highScoreSound;

	// Use this for initialization
	void Start () {
		target.SetActive(false);
	}

	void Activate() {
		bool active = ScoreScreenController.isNewHighScore();
		target.SetActive(active);
		if(active) {
			GameAudio.playEffect(highScoreSound);
		}
	}
}
