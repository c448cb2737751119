using UnityEngine;

/// <summary>
/// Shows only the preview that matches the currently centered carousel panel. It searches again
/// whenever the centered panel changes.
/// </summary>
public class ScrollerPagePreview : MonoBehaviour {

	public GameObject[] panels;
	public GameObject[] previews;
	public UICenterOnChild center;
	private int currentPanelNum = -1;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// If no panel matches, the old index is kept; from the initial -1, every preview is
		// hidden.
		if(currentPanelNum < 0 || panels[currentPanelNum] != center.centeredObject) {
			int i = 0;
			for(; i < panels.Length; i++){
				if(panels[i] == center.centeredObject){
					currentPanelNum = i;
					break;
				}
			}
			for(int j = 0; j < previews.Length; j++){
				previews[j].SetActive(j == currentPanelNum);
			}
		}
	}
}
