using UnityEngine;

/**
* Displays the zone name of the area that the player is currently in.
*/
public class ZoneNameAction : MonoBehaviour, ITriggerable 
{
    /**
    * Trigger this action.
    */
    public void Trigger()
    {
        string backdropName = GameSceneController.find().backgroundController.getBackdrop();
        Backdrop backdrop = Backdrop.get(backdropName);
        SectorMessage.Display(backdrop.name, GameState.getGalaxyNum());
    }
}
