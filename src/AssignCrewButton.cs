using UnityEngine;

public class AssignCrewButton : MonoBehaviour 
{
	private string crewMember; //CrewMember class is not a mono behaviour so it can't be serialized
	public ActiveCrewBar activeCrew;

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	void OnClick()
	{
        CrewMember member = CrewMember.get(crewMember);
		
		Player player = Player.getCurrent();
		Spaceship ship = Spaceship.getPlayerCurrentShip(player);
		
		ActiveCrewBar.selectActive = !ActiveCrewBar.selectActive;
		
		transform.root.BroadcastMessage("UpdatePanel");


	}

	public void setCrewMember(string id)
	{
		crewMember = id;
        CrewMember member = CrewMember.get(id);
	}
}
