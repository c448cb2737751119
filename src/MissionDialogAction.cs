using UnityEngine;

/**
* A dialog that is shown between missions or for a special event type.
*/
public class MissionDialogAction : MonoBehaviour, ITriggerable 
{
    /**
    * The dialog ID of the MissionDialog.
    */
    public Dialog.MissionDialog dialog;

    string missionId;
    string missionStory;

    // Use this for initialization
    void Start() 
    {
        GameSceneController controller = GameSceneController.find();
        if (controller.missionController.isGeneratingMission())
        {
            this.missionId = controller.missionController.getGeneratingMisssionId();
            this.missionStory = controller.missionController.getGenerationStory();
        }
    }
    
    // Update is called once per frame
    void Update() {}

    /**
    * Trigger this action.
    */
    public void Trigger()
    {
        Transmission.missionDialog(this.missionId, this.missionStory, dialog);
    }
}
