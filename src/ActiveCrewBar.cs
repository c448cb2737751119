/*
 * Drives the crew-assignment bar. While the shared selectActive flag is set, it shows the
 * selection container and turns off scrolling, the listed objects and the ship preview. ChangeCrew
 * refreshes every slot and then calls UpdatePanel. UpdatePanel refreshes the preview and, if a
 * slot was picked during selection, assigns the viewed crew member to that slot and resets both
 * static flags.
 */
using UnityEngine;

public class ActiveCrewBar : MonoBehaviour 
{
	public ActiveCrewSlot[] slots;
	public GameObject container = null;
	public GameObject[] thingsToDisable;
	public UIScrollView scrollView;
	public ShipCrewIcons preview = null;

    /// <summary>
    /// A value of -1 means no slot is picked; ActiveCrewSlot.OnClick toggles this value.
    /// </summary>
    public static int selectedSlot = -1;
	public static bool selectActive = false;

	string selectedCrew = null;

	void Start () 
	{

	}

	void Update () 
	{
		container.SetActive(selectActive);
		scrollView.enabled = !selectActive;
		foreach (GameObject th in thingsToDisable)
		{
			th.SetActive(!selectActive);
		}
		preview.gameObject.SetActive(!selectActive);
	}

	public void ChangeCrew(string crewId)
	{
        foreach (ActiveCrewSlot currentSlot in slots)
		{
            currentSlot.changeCrew(crewId);
		}
		
		// Only a different crew member cancels selection. Re-sending the same id keeps
		// selectActive, so a pending slot pick survives the UpdatePanel broadcasts.
		if (selectedCrew != crewId)
		{
			selectedCrew = crewId;
			selectActive = false;
		}
        UpdatePanel();
	}

	private void UpdatePanel()
	{
		// update preview
		preview.gameObject.SetActive(true);
		preview.ChangeShip(Player.getCurrent().getSelectedShip());
		preview.BroadcastMessage("UpdatePanel", SendMessageOptions.DontRequireReceiver);
		
		if (selectActive && selectedSlot >= 0)
		{
			Player player = Player.getCurrent();
			CrewMember member = CrewMember.get(selectedCrew);
			member.playerAssignToSlot(player, selectedSlot);
            selectedSlot = -1;
			selectActive = false;
		}
	}
}
