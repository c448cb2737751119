using UnityEngine;

public class CoinText : MonoBehaviour {

    UILabel text; 

	// Use this for initialization
	void Start () {
        text = GetComponent("UILabel") as UILabel;
	}
	
	// Update is called once per frame
	void Update () {
        text.text = Mathf.Floor(GameState.getCoins()).ToString();
	}
}
