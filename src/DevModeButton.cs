using UnityEngine;

public class DevModeButton : MonoBehaviour 
{
	public GameObject activeState;
	public GameObject inactiveState;

	// Use this for initialization
	void Start () 
	{
		updateDisp();
		gameObject.SetActive(false); // hide. use 5-tap unlock.
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnClick()
	{
		Player player = Player.getCurrent();
		player.setUnlock("dev_mode", !getState());
		User.getCurrent().persist();
		updateDisp();
	}

	private bool getState()
	{
		Player player = Player.getCurrent();
		return player.checkUnlock("dev_mode");
	}

	private void updateDisp()
	{
		bool state = getState();
		activeState.SetActive(state);
		inactiveState.SetActive(!state);
	}
}
