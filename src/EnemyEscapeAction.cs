using UnityEngine;

/**
* An event that causes the current target ship to escape.
*/
public class EnemyEscapeAction : MonoBehaviour, ITriggerable 
{
    /**
    * The escape path to use.
    */
    public Spline escapePath;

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
    void Update() 
    {   
    }

    /**
    * Trigger this action.
    */
    public void Trigger()
    {
        if (EnemyShip.activeEnemy != null)
        {
            EnemyShip enemy = EnemyShip.activeEnemy;
            enemy.finishEscape(this.escapePath);
            Transmission.missionDialog(this.missionId, this.missionStory, Dialog.MissionDialog.fail);
        }
    }
}
