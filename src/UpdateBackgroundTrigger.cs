using UnityEngine;

/**
* Updates the background that is shown in this sector, it will change the backing image for this sector.
*/
public class UpdateBackgroundTrigger : MonoBehaviour, ITriggerable 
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
        BackgroundController backgroundController = GameSceneController.find().backgroundController;
        backgroundController.loadBackground();
    }
}
