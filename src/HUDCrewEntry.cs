/*
 * Shows one crew member's HUD portrait, their powerup timer and a chat bubble. setCrew must run
 * before Update, which reads `crew` and `powerup`.
 */
using UnityEngine;

public class HUDCrewEntry : MonoBehaviour {

    public PowerupDisplay powerupDisplay;

    public UISprite portrait;
    public GameObject chat;
    public UILabel chatText;

    public Vector3 chatPowerupAdjust;

    CrewMember crew;
    Powerup powerup;

    Vector3 chatPos;

	// Use this for initialization
	void Start () 
    {
        // The original chat position is saved so the powerup offset can be applied and removed
        // without drifting.
        chatPos = chat.transform.localPosition;
        chat.SetActive(false);

        powerupDisplay.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
    {
        bool powerupIsActive = GameState.isBonusActive(powerup.type);
        powerupDisplay.gameObject.SetActive(powerupIsActive);

        // The chat bubble moves by chatPowerupAdjust while the powerup timer is shown. It appears
        // only when this crew member is the current transmission speaker.
        if (crew.isActive())
        {
            if (powerupIsActive)
            {
                chat.transform.localPosition = chatPos + chatPowerupAdjust;
            }
            else
            {
                chat.transform.localPosition = chatPos;
            }

            chat.SetActive(Transmission.getCurrentSpeaker() == crew.id);
            chatText.text = Transmission.getCurrentMessage();
        }
    }

    public void setCrew(string crewId)
    {
        crew = CrewMember.get(crewId);
        powerup = Powerup.get( Powerup.getIdForCrew(crewId) );

        powerupDisplay.setPowerup(powerup);

        if (crew.isActive() )
        {
            portrait.gameObject.SetActive(true);
            portrait.spriteName = crew.portraitHud;
        }
        else
        {
            // For inactive crew, the portrait is hidden and the powerup display moves to the
            // origin, taking the portrait's place.
            portrait.gameObject.SetActive(false);
            powerupDisplay.transform.localPosition = Vector3.zero;
        }
    }

    /// <summary>
    /// The entry stays visible when the crew member is active or their bonus is running.
    /// </summary>
    public bool isActive()
    {
        return crew.isActive() || GameState.isBonusActive(powerup.type);
    }
}
