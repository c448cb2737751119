/*
 * A tab group where buttons[i] owns panels[i]. switchPanel shows only the chosen button's panel
 * and active background, and Start selects the first button.
 */
using UnityEngine;

public class PanelSwitcher : MonoBehaviour 
{
	public PanelSwitchButton[] buttons;
	public GameObject[] panels;
	
	void Start () 
	{
		switchPanel(buttons[0]);
	}
	
	public void switchPanel(PanelSwitchButton button)
	{
		for (int i = 0; i < buttons.Length; i++)
		{
			// A button that is not in the array leaves every panel hidden.
			bool isPicked = (button == buttons[i]);
			
			// set button state
			buttons[i].setState(isPicked);
			
			// show/hide associated panel
			panels[i].SetActive(isPicked);
		}
	}
}
