/*
 * Shows the player's multiplier tier for one type on the results screen: current stars, stars
 * needed for the next tier, the tier amount, and a fill bar. addStar raises the star count and
 * counts tier changes, and Skip reloads the stored tier and stars. The bar end is the fraction
 * through the current tier plus the tiers gained, so it can fill past one.
 */
using UnityEngine;

public class MultiplierBar : MonoBehaviour {
	public Multiplier.Type type;
	public UILabel currentText;
	public UILabel nextText;
	public UILabel amountText;
	public Fillbar bar;
	public AudioClip levelUpSound;
	private Multiplier multi;
	private Multiplier startMulti;
	private int stars;
	private float startProgress;
	private float levels;
	private bool skipped;

	void Awake () {
		startMulti = multi = Multiplier.playerGetMultiplier(Player.getCurrent(), type);
		stars = Multiplier.playerGetStars(Player.getCurrent(), type);
		Multiplier newMulti = multi.getNext();
		int numerator = stars - multi.stars;
		int denominator = newMulti.stars - multi.stars;
		// With 7 stars, the current tier at 5 and the next at 10, start progress is 2 / 5 = 0.4.
		startProgress = (float)numerator / denominator;
	}

	// Use this for initialization
	void Start () {
		bar.setStart(startProgress);
		bar.setOnFill(levelUp);
		show();
	}
	
	// Update is called once per frame
	void Update () {
	}

	void Skip(){
		skipped = true;
		Player player = Player.getCurrent();
		multi = Multiplier.playerGetMultiplier(player, type);
		stars = Multiplier.playerGetStars(player, type);
		show();
	}

	public void addStar(int num = 1) {
		stars += num;
		Multiplier newMulti = Multiplier.get(Multiplier.getMultiplierForStars(type, stars));
		if(multi != newMulti) {
			multi = newMulti;
			// levels counts the tiers crossed since Awake and is added to the bar end.
			levels++;
		}
		show();
	}

	private void show() {
		Debug.Log(type + " BAR showing " + multi.id + " " + multi.getAmountAsString());
		Multiplier next = multi.getNext();
		int numerator = stars - multi.stars;
		int denominator = next.stars - multi.stars;

		currentText.text = stars.ToString();
		nextText.text = next.stars.ToString();
		amountText.text = multi.getAmountAsString();

		float amount = (float)numerator / denominator;
		// After one tier gained and 0.4 progress into the new tier, the end is 1.4.
		bar.setEnd(amount + levels);
		bar.doFill();
	}

	private void levelUp() {
		// After Skip, level-ups fill silently.
		if(!skipped){
			GameAudio.playEffect(levelUpSound);
		}
	}
}
