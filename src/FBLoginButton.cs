/*
 * Facebook login button. Each frame it shows a connection error if the client is missing or not
 * initialized. Otherwise it shows the busy display while the user loads, and the logged-out prompt
 * only before any login attempt. Once an attempt finishes, the label shows the client's last
 * error, which is empty unless that attempt's login or data load has failed.
 */
using UnityEngine;

public class FBLoginButton : MonoBehaviour {
	public GameObject loggedoutDisplay;
	public GameObject thinkingDisplay;
	public UILabel statusMessage;

	private bool loginAttempted = false;

	// Use this for initialization
	void Start () {
		statusMessage.gameObject.SetActive(true);
		statusMessage.text = string.Empty;
	}
	
	// Update is called once per frame
	void Update () {
		if(GlobalState.fb == null || !GlobalState.fb.isInitialized()){
			statusMessage.text = Loc.t("error_fb_connect");
			thinkingDisplay.SetActive(false);
			loggedoutDisplay.SetActive(false);
		} else {
			bool isBusy = GlobalState.fb.isLoadingUser();
			bool isLoggedIn = GlobalState.fb.isLoggedIn();
			thinkingDisplay.SetActive(isBusy);
			// loginAttempted is never reset, so the prompt stays hidden for this button's
			// lifetime, even after a failed attempt.
			loggedoutDisplay.SetActive(!isBusy && !isLoggedIn && !loginAttempted);
			statusMessage.gameObject.SetActive(!isBusy);
			if(!isBusy && loginAttempted){
				statusMessage.text = GlobalState.fb.getLastError();
			}
		}
	}
	
	/// <summary>
	/// NGUI click message; clicks while the client is uninitialized or already logged in do
	/// nothing.
	/// </summary>
	void OnClick(){
		if(GlobalState.fb != null && GlobalState.fb.isInitialized() && !GlobalState.fb.isLoggedIn()){
			loginAttempted = true;
			GlobalState.fb.login();
		}
	}
}
