using UnityEngine;

/**
* Displays a message to the player.
*/
public class MessageAction : MonoBehaviour, ITriggerable
{
    /**
    * The key to use for message localization.
    */
    public string message;

    // Use this for initialization
    void Start() {}
    
    // Update is called once per frame
    void Update() {}

    /**
    * Trigger this action.
    */
    public void Trigger()
    {   
        Message.Display(Loc.t(message, new string[0]));
    }
}
