using UnityEngine;

/**
* A dumb event that causes the player to either enter or exit hyperspace.
*/
public class HyperspaceAction : MonoBehaviour, ITriggerable 
{
    public enum Action {enterHyperspace, exitHyperspace};

    /**
    * The hyperspace action to take. This can be one of:
    *
    * * **enterHyperspace** - Causes the player to enter hyperspace.
    * * **exitHyperspace** - Causes the player to exit hyperspace.
    */
    public Action action;

    // Use this for initialization
    void Start() {}
    
    // Update is called once per frame
    void Update() {}

    /**
    * Trigger this action.
    */
    public void Trigger()
    {   
        if (action == HyperspaceAction.Action.enterHyperspace)
        {
            HyperspaceTunnel.inHyperspace = true;
        }
        else
        {
            HyperspaceTunnel.inHyperspace = false;
        }
    }
    
}
