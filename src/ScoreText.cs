using UnityEngine;

public class ScoreText : MonoBehaviour {

    UILabel text;

	// Use this for initialization
	void Start () {
        text = GetComponent("UILabel") as UILabel;
	}
	
	// Update is called once per frame
	void Update () {
        text.text = Mathf.Floor(GameState.getScore()).ToString();
	}
}
