using UnityEngine;

/**
* This class defines a path Action to triger another object,
* regardless of whether the other object was triggered by a path.
*/
public class TriggerOtherAction : MonoBehaviour, ITriggerable 
{
    /**
    * The object to trigger as a result of this action.
    */
    public GameObject target;

    // Use this for initialization
    void Start() 
    {   

    }
    
    // Update is called once per frame
    void Update() {}

    /**
    * Trigger this action.
    */
    public void Trigger()
    {
        target.BroadcastMessage("Play", SendMessageOptions.DontRequireReceiver);
        target.BroadcastMessage("Trigger", SendMessageOptions.DontRequireReceiver);
    }

}
