/*
 * On MultiplyUp, bursts a crystal stream from this object to the score screen's crystal target,
 * sized by the bonus coins from the premium or credit multiplier.
 */
using UnityEngine;

public class MultiplierStream : MonoBehaviour {

	public bool premium;
	public FlyUpBurst stream;
	
	// Use this for initialization
	void Start () {
	}

	void MultiplyUp() {
		stream.start = transform.position;
		stream.end = ScoreScreenController.find().crystalTarget.transform.position;
		stream.doBurst(getAmount());
	}

	int getAmount() {
		float amount = 0;
		Player player =  Player.getCurrent();

		if(premium) {
			amount = Reward.getPremiumCreditMultiplier(player);
		} else {
			Multiplier m = Multiplier.playerGetMultiplier(player, Multiplier.Type.Credits);
			amount = m.amount;
		}

		// Only the extra coins count: 100 coins at a 1.5 multiplier gives (int)(100 * 0.5) = 50.
		return (int)(GameState.getCoins() * (amount - 1));
	}
}
