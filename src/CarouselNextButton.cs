/*
 * Runs a paged results carousel by watching which panel the centering component has centered. On
 * each change it relabels the button (Play on the last page, Next otherwise), logs first visits to
 * pages, and starts that page's rollout sequence. A click centers the next panel or, on the last
 * page, loads the flight scene, and Escape sends that same click.
 */
using UnityEngine;

public class CarouselNextButton : MonoBehaviour {
	public GameObject[] panels;
	public ChainSequence[] rollouts;
	public UICenterOnChild center;
	public UILabel buttonText;

	private GameObject currentPanel;
	private ChainSequence currentSequence;
	private bool doNotFly = false;
	private int trackedPage = -1;

	void Start(){
		buttonText.text = Loc.t("btn_next");
	}

	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			// Escape reuses the click path with doNotFly set, so on the last page nothing loads;
			// OnClick clears the flag afterwards.
			doNotFly = true; 
			SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		}

		// This work runs only on frames where the centered panel has changed.
		if(currentPanel != center.centeredObject){
			currentPanel = center.centeredObject;
			if(currentPanel == panels[panels.Length - 1]){
				buttonText.text = Loc.t("btn_play");
			} else {
				buttonText.text = Loc.t("btn_next");
			}

			//Track the end page
			int pageNum = 0;
			for(int i = 0; i < panels.Length; i++){
				if(panels[i] == currentPanel){
					pageNum = i;
				}
			}
			track(pageNum);

			// rollouts is read with the panel's index, so both arrays must line up; a centered
			// object that matches no panel falls back to index 0.
			ChainSequence seq = rollouts[pageNum];
			if(seq != currentSequence){
				if(currentSequence != null){
					currentSequence.SkipToEnd();
				}
				currentSequence = seq;
				currentSequence.Begin();
			}
		}
	}

	private void OnClick(){
		int current = 0;
		for(int i = 0; i < panels.Length; i++){
			if(panels[i] == currentPanel){
				current = i;
			}
		}
		if(current >= panels.Length - 1){
			if(!doNotFly){
				GameLoad.loadFlight();
			}
		} else {
			// Leaving page 1 tries the rate dialog first and offers an ad only if no dialog
			// appeared.
			if(current == 1){
				bool showingDialog = RateUsDialog.tryShow();
				if(!showingDialog && AdManager.instance != null){
					AdManager.instance.tryShowAd();
				}
			}
			center.CenterOn(panels[current + 1].transform);
		}
		doNotFly = false;
	}

	private void track(int pageNum){
		// Only a page beyond the furthest one already tracked is logged, so each page logs once.
		if(pageNum > trackedPage){
			trackedPage = pageNum;
			switch(pageNum){
			case 0:
				Track.instance.visitMenu("results_crew_xp");
				break;
			case 1:
				Track.instance.visitMenu("results_mission");
				break;
			case 2:
				Track.instance.visitMenu("results_leaderboard");
				break;
			}
		}
	}

	public void skipToPage(int pageNum){
		currentPanel = panels[pageNum];
		center.CenterOn(panels[pageNum].transform);
	}
}
