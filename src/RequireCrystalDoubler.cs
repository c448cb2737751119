using UnityEngine;

public class RequireCrystalDoubler : MonoBehaviour {

	public bool require;

	// Use this for initialization
	void Start () {
		bool hasPremium = Reward.getPremiumCreditMultiplier(Player.getCurrent()) > 1.0f;
		this.gameObject.SetActive(require == hasPremium);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
