/*
 * Turns the Escape key into an OnClick on this object. A button with overrideBack claims Escape in
 * Start, so while it exists every other BackButton ignores the key.
 */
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
		bool handlesBack = (overrideButton == null || overrideButton == this);
		if (Input.GetKeyDown(KeyCode.Escape) && handlesBack)
		{
			SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		}
	}
}
