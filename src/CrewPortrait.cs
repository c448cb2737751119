/*
 * Shows the mini portrait of the player's crew member at index crewNum, or the empty sprite when
 * the crew is shorter than that. The portrait is highlighted when it is the member the carousel
 * currently shows. It refreshes in Start and on every UpdatePanel message.
 */
using UnityEngine;

public class CrewPortrait : MonoBehaviour 
{
	public int crewNum = 0;
    public string emptyPortrait = "empty";
    public GameObject highlight = null;
    public CrewCarousel carousel = null;

	// Use this for initialization
	void Start () 
	{
		UpdatePanel();
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
	
	private void UpdatePanel()
	{
        Player player = Player.getCurrent();
        UISprite display = GetComponent<UISprite>();

        string[] crew = player.getCrew(int.MaxValue);

        // For example, crewNum 2 with two crew members shows emptyPortrait and clears the
        // highlight.
        if (crew.Length <= crewNum)
        {
            display.spriteName = emptyPortrait;
            if (highlight != null)
            {
                highlight.SetActive(false);
            }
        }
        else
        {
            CrewMember member = CrewMember.get(crew[crewNum]);
            display.spriteName = member.portraitMini;
            // Without a carousel, the highlight stays off.
            bool isCurrent = (carousel != null && carousel.getCurrentMember() == member.id);
            if (highlight != null)
            {
                highlight.SetActive(isCurrent);
            }
        }

    }
}
