using UnityEngine;

public class ScoreMultiplierText : MonoBehaviour {

    UILabel text;

	// Use this for initialization
	void Start () {
        text = GetComponent("UILabel") as UILabel;
	}
	
	// Update is called once per frame
	void Update () {
        text.text = Loc.t("multiplier", "AMOUNT", GameState.getScoreMultiplier().ToString("N0"));
	}
}
