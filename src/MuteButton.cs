/*
 * Toggles either the music flag or the sound effects flag in global state, chosen by justMusic,
 * and shows the matching on or off content.
 */
using UnityEngine;

public class MuteButton : MonoBehaviour {

	public GameObject activeState;
	public GameObject inactiveState;
	public bool justMusic = false;

	void Start(){
		updateDisp();
	}

	void OnClick(){
		if(justMusic){
			GlobalState.musicEnabled = !GlobalState.musicEnabled;
			Debug.Log ("Music Enabled: " + GlobalState.musicEnabled);
		} else {
			GlobalState.audioEnabled = !GlobalState.audioEnabled;
			Debug.Log ("Effects Enabled: " + GlobalState.audioEnabled);
		}
		updateDisp();
	}

	/// <summary>
	/// Both the click and the display read the flag chosen by justMusic, so they stay in step.
	/// </summary>
	private bool getState(){
		return justMusic ? GlobalState.musicEnabled : GlobalState.audioEnabled;
	}

	private void updateDisp(){
		bool state = getState();
		activeState.SetActive(state);
		inactiveState.SetActive(!state);
	}
	
}
