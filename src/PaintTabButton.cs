/*
 * Clicking sets the linked PaintPanel to this button's tab.
 */
using UnityEngine;

public class PaintTabButton : MonoBehaviour {
	
	public PaintPanel.Tab tab;
	public PaintPanel panel;
	
	void OnClick() {
		panel.setTab(tab);
	}
}
