using UnityEngine;

/**
* Removes a piece of cargo from the ship, sending it back on the path to get it again.
*/
public class RemoveCargoAction : MonoBehaviour, ITriggerable 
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
        GameObject controller = GameObject.FindGameObjectWithTag("SpaceshipController");
        if (controller != null)
        {
            SpaceshipController spshipController = controller.GetComponent<SpaceshipController>();
            spshipController.removeCargo(this.transform);
        }
    }
}
