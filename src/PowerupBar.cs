/*
 * Builds one powerup's panel from the powerup data and the current player: name, duration bonus,
 * crew requirement texts, and two grid bars for the current level and the upgrades available.
 * SetId stores the id and fills the panel. UpdatePanel runs again when the restore or upgrade
 * buttons broadcast UpdatePanel, so the panel refreshes after a purchase.
 */
using UnityEngine;

public class PowerupBar : MonoBehaviour {

	public GameObject lockedContent;
	public GameObject unlockedContent;
	public GameObject maxedContent;
	public GameObject unmaxedContent;
	public UILabel name;
	public UILabel description;
	public UILabel functionality;
	public UILabel lockedText;
	public UILabel maxedText;
	public GridProgressBar upgradeBar;
	public GridProgressBar maxUpgradeBar;
	public UpgradePowerupButton upgradeButton;
	public GameObject maxedButton;
	public PowerupHelpButton helpButton;
	private string powerupId;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void SetId(string id) {
		powerupId = id;
		UpdatePanel();
	}

	private void UpdatePanel() {
		Powerup p = Powerup.get(powerupId);
		Player player = Player.getCurrent();
		CrewMember crew = CrewMember.get(p.requiredCrew);
		name.text = p.name;
		description.text = Loc.t("powerup_bonus_duration", "AMOUNT", p.durationIncrement.ToString());
		lockedText.text = Loc.t("powerup_unlock_requirements", "NAME", crew.name);
		maxedText.text = Loc.t("powerup_maxed", "NAME", crew.name);
		functionality.text = p.description;
		int playerLevel = p.getPlayerLevel(player);
		// This is the crew-gated upgrade count, not the powerup's absolute maximum level.
		int maxLevel = p.getPlayerUpgradesAvailable(player);
		upgradeBar.setProgress(playerLevel);
		maxUpgradeBar.setProgress(maxLevel);
		bool unlocked = p.playerHasUnlocked(player);
		// Maxed here means every upgrade the crew currently allows has been bought.
		bool maxed = playerLevel >= maxLevel;
		helpButton.setId(powerupId);
		// A locked powerup hides the unlocked content and both maxed states.
		if(!unlocked){
			lockedContent.SetActive(true);
			unlockedContent.SetActive(false);
			maxedContent.SetActive(false);
			unmaxedContent.SetActive(false);
		} else {
			lockedContent.SetActive(false);
			unlockedContent.SetActive(true);
			maxedContent.SetActive(maxed);
			unmaxedContent.SetActive(!maxed);
		}
		// Compared against the absolute maximum: below it, the upgrade button is shown and handles
		// crew-gated levels itself; at it, the maxed button replaces both the button and the
		// crew-level text.
		if (playerLevel < p.getMaxLevel()) {
			upgradeButton.setPowerup(powerupId);
			upgradeButton.gameObject.SetActive(true);
			maxedButton.gameObject.SetActive(false);
			maxedText.gameObject.SetActive(true);
		} else {
			upgradeButton.gameObject.SetActive(false);
			maxedText.gameObject.SetActive(false);
			maxedButton.gameObject.SetActive(true);
		}
	}
}
