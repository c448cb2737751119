/*
 * Upgrade button for one powerup. It shows the next level's cost and an enabled or locked state,
 * based on whether crew levels allow another upgrade. A click either explains the required crew
 * level or spends credits to upgrade and broadcasts UpdatePanel, which refreshes the panel and
 * this button.
 */
using UnityEngine;

public class UpgradePowerupButton : MonoBehaviour {

	public UILabel costText;
	public OkDialog dialog;
	public GameObject lockedButton;
	public GameObject unlockedButton;
	public AudioClip soundEffect;
	private string powerupId;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void setPowerup(string id) {
		powerupId = id;
		updateDisplay();
	}

	private void updateDisplay(){
		Powerup p = Powerup.get(powerupId);
		Player player = Player.getCurrent();
		costText.text = p.getPlayerNextLevelCost(player).ToString();
		int level = p.getPlayerLevel(player);
		// Enabled only while the player's level is below the upgrades the crew currently allows.
		bool enabled = level < p.getPlayerUpgradesAvailable(player);
		unlockedButton.SetActive(enabled);
		lockedButton.SetActive(!enabled);
	}

	private void OnClick(){
		Powerup p = Powerup.get(powerupId);
		Player player = Player.getCurrent();
		
		int playerLevel = p.getPlayerLevel(player);
		if(playerLevel >= p.getPlayerUpgradesAvailable(player)){
			CrewMember c = CrewMember.get(p.requiredCrew);
			// The level shown is the crew level required for the next powerup level, plus one.
			int required = p.getCrewLevelRequired(playerLevel + 1) + 1;
			string message = Loc.t("powerup_crewlevel_required", "CREW", c.name, "LEVEL", (required).ToString());
			OkDialog d = (OkDialog) Instantiate(dialog);
			d.setText(message, Loc.t("btn_confirm"));
			GenericDialog.show(d);
			
			return;
		}
		
		// The upgrade happens only if the credit check passes.
		if(Economy.impulseCheckCredits(player, p.getPlayerNextLevelCost(player))){
			p.playerUpgrade(player);
			transform.root.BroadcastMessage("UpdatePanel");
			GameAudio.playEffect(soundEffect);
		}
	}

	/// <summary>
	/// Receives the UpdatePanel broadcast so the cost and state refresh after any upgrade or
	/// restore.
	/// </summary>
	private void UpdatePanel(){
		updateDisplay();
	}
}
