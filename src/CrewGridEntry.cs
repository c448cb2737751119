/*
 * Shows one crew member's portrait and experience bar on the results screen. setCrewMember sets
 * the bar to the stored progress, CountUp fills it once to the current progress, and each
 * completed fill triggers onStar, which flies a star to the credit multiplier bar. When the member
 * reaches max level, the bar is pinned full and stars stop.
 */
using UnityEngine;

public class CrewGridEntry : MonoBehaviour {

	public UISprite portrait;
	private string crewMember;
	public Fillbar expBar;
	public GameObject starIcon;
	public FlyUp flyUpStar;
	public GameObject maxedMessage;
	public AudioClip levelUpSound;
	private bool updated = false;
	private bool maxed = false;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void setCrewMember (string crewId){
		this.crewMember = crewId;
		CrewMember crew = CrewMember.get(crewId);
		this.portrait.spriteName = crew.portrait;
		Player player = Player.getCurrent();
		maxedMessage.SetActive(false);
		//Setting the start is necessary for the sake of global state (the experience state is transient)
		expBar.setStart(this.barAmount ());
		expBar.setOnFill(this.onStar);
		checkCrewMaxed();
	}

	void CountUp(){
			// Fills only once per entry and never for a maxed member.
			if(!updated && !maxed ) {
				expBar.setEnd(this.barAmount());
				updated = true;
				expBar.doFill();
			}
	}

	void Skip(){
		expBar.stopFill();
		expBar.setStart(this.barAmount());
	}

	/// <summary>
	/// Whole level plus fractional progress, capped at max level: level 2 with 0.4 progress and max
	/// 5 gives 2.4, and level 5 gives 5.
	/// </summary>
	private float barAmount(){
		CrewMember crew = CrewMember.get(this.crewMember);
		Player player =  Player.getCurrent();

		int currentLevel = crew.playerCurrentLevel(player);
		return Mathf.Min(currentLevel + crew.playerGetCurrentLevelProgress(player), crew.maxLevel());

	}
	
	private void onStar(){
		FlyUp p = Instantiate(flyUpStar) as FlyUp;
		p.start = starIcon.transform.position;
		ScoreScreenController controller = ScoreScreenController.find();
		// Each star adds one star to the score screen's credit multiplier bar.
		p.end = controller.starTarget.position;
		controller.creditMultiplier.addStar(1);

		GameAudio.playEffect(levelUpSound);
		checkCrewMaxed();
	}

	private void checkCrewMaxed(){
		CrewMember crew = CrewMember.get(crewMember);
		Player player = Player.getCurrent();
		// Once maxed, the fill callback is removed and the bar is set full, so no further stars
		// fly.
		maxed = crew.playerCurrentLevel(player) >= crew.maxLevel();
		if(maxed){
			starIcon.SetActive(false);
			expBar.setOnFill(null);
			expBar.fillToEmpty = false;
			expBar.setStart(1.0f);
			maxedMessage.SetActive(true);
		}
	}
}
