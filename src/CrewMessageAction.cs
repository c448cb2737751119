using UnityEngine;

/**
* Causes a crew member to play a dialog line, randomly from among the crew that have joined with the player.
*/
public class CrewMessageAction : MonoBehaviour, ITriggerable 
{
    /**
    * The key to use for crew dialog.
    */
    public string dialog_key;

    /**
    * Whether or not to whole crew should say the dialog, or just one at random.
    */
    public bool wholeCrew;

    /**
    * The chance that the dialog will be played.
    */
    public float chance = 1;

    // Use this for initialization
    void Start() 
    {
    }
    
    // Update is called once per frame
    void Update() 
    {   
    }

    /**
    * Trigger this action.
    */
    public void Trigger()
    {
        string[] crewList = GameState.activeCrew;
        if (crewList.Length > 0 && Random.Range(0f, 1f) < chance)
        {
            if (this.wholeCrew == true)
            {
                for (int i = 0; i < crewList.Length; ++i)
                {
                    Transmission.fromCrew(crewList[i], dialog_key);
                }
            }
            else
            {
                Transmission.fromCrew(crewList[Random.Range(0, crewList.Length)], dialog_key);
            }
        }
    }
}
