using UnityEngine;

/**
* Shows a HUD widget to the player, this usually used to reveal a mission widget.
*/
public class ShowHUDWidget : MonoBehaviour, ITriggerable 
{
    /**
    * The prefab of the widget to show.
    */
    public HUDWidget widget;

    // Use this for initialization
    void Start() {}
    
    // Update is called once per frame
    void Update() {}

    /**
    * Trigger this action.
    */
    public void Trigger()
    {
        Instantiate(widget);
    }
}
