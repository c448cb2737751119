using UnityEngine;

public class PremiumTracker : MonoBehaviour {

	public UILabel text;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		text.text = Player.getCurrent().getPremium().ToString();
	}
}
