/*
 * Logout button whose display object is active only while Facebook is logged in; a click logs out,
 * which also clears the saved has-logged-in flag on the player.
 */
using UnityEngine;

public class FBLogoutButton : MonoBehaviour {
	public GameObject loggedoutDisplay;
	
	// Update is called once per frame
	void Update () {
		bool isLoggedIn = (GlobalState.fb != null && GlobalState.fb.isLoggedIn());
		loggedoutDisplay.SetActive(isLoggedIn);
	}
	
	void OnClick(){
		if(GlobalState.fb != null && GlobalState.fb.isInitialized() && GlobalState.fb.isLoggedIn()){
			GlobalState.fb.logout();
		}
	}
}
