/*
 * A tab button: clicking asks its switcher to select it, and setState shows the active or inactive
 * background.
 */
using UnityEngine;

public class PanelSwitchButton : MonoBehaviour 
{
	public GameObject activeBackground;
	public GameObject inactiveBackground;
	public PanelSwitcher switcher;
	private bool isActive;
	
	void OnClick()
	{
		switcher.switchPanel(this);
	}
	
	public void setState(bool val)
	{
		activeBackground.SetActive(val);
		inactiveBackground.SetActive(!val);
	}
}
