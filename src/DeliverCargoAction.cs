using UnityEngine;

/**
* This class defines delivering all the cargo on the spaceship.
*/
public class DeliverCargoAction : MonoBehaviour, ITriggerable 
{
    // Use this for initialization
    void Start() {}
    
    // Update is called once per frame
    void Update() {}

    /**
    * Trigger this action.
    */
    public void Trigger()
    {
        CargoHolder.deliverAll();
    }
}
