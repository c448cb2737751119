using UnityEngine;

/**
* Causes the player to pick up a piece of cargo.
*/
public class PickupCargoAction : MonoBehaviour, ITriggerable 
{
    /**
    * The actual cargo definition to trigger a pickup for.
    */
    public Cargo cargo;

    // Use this for initialization
    void Start() {}
    
    // Update is called once per frame
    void Update() {}

    /**
    * Trigger this action.
    */
    public void Trigger()
    {
        GameObject controller = GameObject.FindGameObjectWithTag("SpaceshipController");
        if (controller != null)
        {
            SpaceshipController spshipController = controller.GetComponent<SpaceshipController>();
            spshipController.doCargoPickup(this.cargo);
        }
    }
}
