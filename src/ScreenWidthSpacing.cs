/*
 * Lays the panels out side by side, one UI width apart, so the third panel sits at twice the
 * width.
 */
using UnityEngine;

public class ScreenWidthSpacing : MonoBehaviour {

	public GameObject[] panels;
	
	// Use this for initialization
	void Awake () {
		for(int i = 0; i < panels.Length; i++){
			panels[i].transform.localPosition = i * UIUtils.getUIWidth() * Vector3.right;
		}
	}
}
