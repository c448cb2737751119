/*
 * Each frame toggles two optional objects so that exactly one is active, depending on whether the
 * Facebook client is initialized and logged in; either object may be left unset.
 */
using UnityEngine;

public class IsLoggedInToFacebook : MonoBehaviour {
	public GameObject loggedIn;
	public GameObject loggedOut;

	// Update is called once per frame
	void Update () {
		bool isLoggedIn = (GlobalState.fb != null && GlobalState.fb.isInitialized() && GlobalState.fb.isLoggedIn());
		if(loggedIn != null){
			loggedIn.SetActive( isLoggedIn );
		}
		if(loggedOut != null){
			loggedOut.SetActive( !isLoggedIn );
		}
	}

}
