/*
 * On click, flips notifications on or off, updates the on and off content to match, then persists
 * the current user.
 */
using UnityEngine;

public class NotifsToggleButton : MonoBehaviour {

	public GameObject activeContent;
	public GameObject inactiveContent;


	// Use this for initialization
	void Start () {
		updateDisplay();
	}

	private void updateDisplay(){
		bool notifsEnabled = NotificationManager.notifsEnabled();
		activeContent.SetActive(notifsEnabled);
		inactiveContent.SetActive(!notifsEnabled);
	}

	private void OnClick(){
		NotificationManager.enableNotifs(!NotificationManager.notifsEnabled());
		updateDisplay();
		User.getCurrent().persist();
	}
}
