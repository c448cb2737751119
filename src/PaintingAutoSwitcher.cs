/*
 * Setting the static autoSwitch flag makes the next Update clear it and switch panels once through
 * paintButton.
 */
using UnityEngine;

public class PaintingAutoSwitcher : MonoBehaviour {
	
	public PanelSwitcher switcher;
	
	public static bool autoSwitch = false;
	
	public PanelSwitchButton paintButton	; 
	
	void Update () {
		
		if(autoSwitch) {
			autoSwitch = false;
			
			switcher.switchPanel(paintButton);
			
		}
		
	}
	
}
