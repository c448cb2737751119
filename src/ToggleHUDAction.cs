using UnityEngine;

/**
* Toggles a HUD element on or off.
*/
public class ToggleHUDAction : MonoBehaviour 
{
    /**
    * The name of the toggle.
    */
    public string toggleName;

    /**
    * State about the toggle to set.
    */
    public bool enabledToggle = false;

    void Trigger()
    {
        ToggledHUDElement.setToggle(this.toggleName, this.enabledToggle);
    }
}
