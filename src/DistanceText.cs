using UnityEngine;

public class DistanceText : MonoBehaviour {

    UILabel text; 

	// Use this for initialization
	void Start () {
        text = GetComponent("UILabel") as UILabel;
	}
	
	// Update is called once per frame
	void Update () {
        int parsecs = (int)(GameState.distance * Constants.getFloat("distanceScale"));
        text.text = Loc.t("distance", "AMOUNT", parsecs.ToString());
	}
}
