using UnityEngine;

public class HireCrewButton : MonoBehaviour 
{
	public UILabel buttonText;
	public UILabel buttonCost;
    private string crewMember; //CrewMember class is not a mono behaviour so it can't be serialized
    public AudioClip soundEffect;
    public OkDialog dialog;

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

        if (!member.hasPlayerHired(player) && Economy.impulseCheckCredits(player, member.hireCost))
		{
			member.playerHire(player);
            Tutorials.triggerHook(Tutorials.Hook.crew, Player.getCurrent());

            transform.root.BroadcastMessage("UpdatePanel");
            GameAudio.playEffect(soundEffect);
		}

		User.getCurrent().persist();

	}

	public void setCrewMember(string id)
	{
		crewMember = id;
		CrewMember member = CrewMember.get(id);
		buttonCost.text = member.hireCost.ToString();
	}
}
