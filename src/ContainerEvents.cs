using UnityEngine;

/**
* Causes a container object to be toggled on or off.
*/
public class ContainerEvents : MonoBehaviour 
{
    /**
    * The container object to toggle visibility on or off for.
    */
    public GameObject container;

    /** 
    * Whether or not the object is currently active.
    */
    public bool active;

    // the state that we'll be in when we Skip
    /**
    * The final state of the container object when the sector is
    * skipped.
    */
    public bool finalState;

    // Use this for initialization
    void Start() 
    {
        updateDisplay();
    }

    void Deactivate()
    {
        this.active = false;
        updateDisplay();
    }

    void Activate()
    {
        this.active = true;
        updateDisplay();
    }

    void Skip()
    {
        this.active = finalState;
        updateDisplay();
    }

    void updateDisplay()
    {
        this.container.SetActive(this.active);
    }
}
