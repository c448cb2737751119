/*
 * Shows one crew member: name, title, level, large portrait, progress bar, and the powerup model
 * and info. It also gives its hire and assign buttons the same id. setCharacter must run before
 * any UpdatePanel message, because UpdatePanel looks up the stored id. UpdatePanel shows one of
 * three element groups: hire if not hired, assign if hired but not aboard, in-use if aboard. It
 * also hides the hire button until the crew tutorial is complete, except for the tutorial crew
 * member.
 */
using UnityEngine;

public class CrewPanel : MonoBehaviour 
{
	public UILabel nameText;
	public UILabel titleText;
	public UISprite portrait = null;
	public UISprite xpBar;
	public UILabel levelText;
	public PowerupHolder powerupHolder = null;

	public HireCrewButton hireButton;
	public AssignCrewButton assignButton;
	public PowerupBar powerupInfo = null;

	public GameObject[] hireElements;
	public GameObject[] assignElements;
	public GameObject[] inUseElements;
	public GameObject[] maxedElements;

    private string crewMember;
    private bool canBuy;

    // Use this for initialization
    void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The portrait and assign button are hidden while a slot is being chosen.
		portrait.gameObject.SetActive(!ActiveCrewBar.selectActive);
		assignButton.gameObject.SetActive(!ActiveCrewBar.selectActive);
	}

	public string getCrew()
	{
		return crewMember;
	}

	public void setCharacter(string id)
	{
		Player player = Player.getCurrent();
		crewMember = id;
        CrewMember member = CrewMember.get(id);
		nameText.text = member.name;
		titleText.text = member.title;
		// Levels are stored from 0 and shown from 1.
		levelText.text = (member.playerCurrentLevel(player)+1).ToString();
		portrait.spriteName = member.portraitLarge;
		xpBar.fillAmount = member.playerGetCurrentLevelProgress(player);
		
		hireButton.setCrewMember(crewMember);
		assignButton.setCrewMember(crewMember);
		
        string pwrId = Powerup.getIdForCrew(id);
		// An empty id means this crew member has no powerup, so the holder and info are left
		// untouched.
		if (pwrId.Length > 0)
		{
			powerupHolder.loadPowerup(pwrId);
			
			powerupInfo.SetId(pwrId);
		}


        // The maxed markers are set only here, not in UpdatePanel.
        activateAll(maxedElements, member.playerCurrentLevel(player) >= member.maxLevel());
	}

	private void UpdatePanel()
	{
        Player player = Player.getCurrent();
		CrewMember member = CrewMember.get(crewMember);
		if (!member.hasPlayerHired(player))
		{
			// Each branch turns groups off before turning one on, so an object listed in two
			// groups ends up visible if one of its groups is on.
			activateAll(assignElements, false);
			activateAll(inUseElements, false);
			activateAll(hireElements, true);
		}
		else if (!member.isInPlayersShip(player))
		{
			activateAll(inUseElements, false);
			activateAll(hireElements, false);
			activateAll(assignElements, true);
		}
		else
		{
			activateAll(hireElements, false);
			activateAll(assignElements, false);
			activateAll(inUseElements, true);
		}

        bool useTutorialEnabled = Tutorials.tutorialComplete(player, Tutorials.Hook.crew);
        bool hasCorrectCrew = (crewMember == Constants.getString("tutorialCrewMember"));
        bool showHireButton = useTutorialEnabled || hasCorrectCrew;

        // This only hides the button; it is shown again only if it belongs to a group activated
        // above.
        if (!showHireButton)
        {
            hireButton.gameObject.SetActive(false);
        }
	}

	private static void activateAll(GameObject[] objs, bool active)
	{
		foreach (GameObject o in objs)
		{
			o.SetActive(active);
		}
	}
}
