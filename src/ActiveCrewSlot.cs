/*
 * Shows the portrait of the crew member at this slot's index in the player's current crew, or the
 * empty sprite when the crew is too short. Clicking toggles this slot as the shared selected slot
 * and broadcasts UpdatePanel from the root.
 */
using UnityEngine;

public class ActiveCrewSlot : MonoBehaviour 
{
	public UISprite protrait = null;
	public int slot = 0;
	public string emptyPortrait = "empty";

	bool active = false;

	void Start()
	{
	}

	void Update()
	{
	}

	/// <summary>
	/// The crewId argument is not used; the portrait comes from the player's crew list. For
	/// example, slot 2 with a crew of length 2 shows emptyPortrait.
	/// </summary>
	public void changeCrew(string crewId)
	{
        Player player = Player.getCurrent();
        string[] currentCrew = CrewMember.getCurrentCrew(player);
		string pName = emptyPortrait;
		if (slot < currentCrew.Length)
		{
            CrewMember member = CrewMember.get(currentCrew[slot]);
			pName = member.portrait;
		}
        protrait.spriteName = pName;
		
	}

    private void OnClick()
    {
        // Clicking the slot that is already selected deselects it.
        if (ActiveCrewBar.selectedSlot == slot)
        {
            ActiveCrewBar.selectedSlot = -1;
        }
        else
        {
            ActiveCrewBar.selectedSlot = slot;
        }
		transform.root.BroadcastMessage("UpdatePanel");
    }
}
