using UnityEngine;

/**
* Causes the player controls to disabled in some way.
*/
public class LockControlsAction : MonoBehaviour, ITriggerable 
{
    /**
    * Whether or not to enable swiping when the action occurs.
    */
    public bool enableSwiping = true;

    /**
    * Whether or not to enable shooting when the action occurs.
    */
    public bool enableShooting = true;

    /**
    * Whether or not the player is in mandatory lane mode.
    */
    public bool forceLane = false;

    /**
    * The lane to force the player to.
    */
    public int forcedLane;

    // Use this for initialization
    void Start() {}
    
    // Update is called once per frame
    void Update() {}

    /**
    * Trigger this action.
    */
    public void Trigger()
    {
        TouchControls.swipeEnabled = enableSwiping;
        TouchControls.forceLane = forceLane;
        TouchControls.forcedLane = forcedLane;
        Weapon.shootingEnabled = enableShooting;
    }
}
