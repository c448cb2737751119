/*
 * Plays the assigned tween forward each time FlightStart runs.
 */
using UnityEngine;

public class FlightStartTween : MonoBehaviour {

    public UIPlayTween tween;

	void FlightStart () {
        tween.Play(true);
	}
}
