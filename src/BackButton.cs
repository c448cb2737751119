using UnityEngine;

public class BackButton : MonoBehaviour 
{
	private static BackButton overrideButton = null;
	public bool overrideBack = false;

	void Start () 
	{
		if (overrideBack)
		{
			overrideButton = this;
		}
	}

	void OnDestroy()
	{
		if (overrideBack)
		{
			overrideButton = null;
		}
	}

	void Update () 
	{
		bool overrideBackPressed = (overrideButton == null || overrideButton == this);
		if (Input.GetKeyDown(KeyCode.Escape) && overrideBackPressed)
		{
			SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		}
	}
}
