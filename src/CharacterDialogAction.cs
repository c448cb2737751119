using UnityEngine;

/**
* Causes a character to say a specific dialog line.
*/
public class CharacterDialogAction : MonoBehaviour, ITriggerable 
{
    /**
    * The key id of the character to use.
    */
    public string character;

    /**
    * The dialog key to use.
    */
    public string dialog;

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
        Transmission.characterDialog(this.character, this.dialog);
    }
}
