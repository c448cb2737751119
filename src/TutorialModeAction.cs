using UnityEngine;

/**
* Enables tutorial mode and optionally, the faster tutorial speed.
*/
public class TutorialModeAction : MonoBehaviour, ITriggerable 
{
    /**
    * Whether or not to enable tutorial mode.
    */
    public bool enableTutorialMode = true;

    /**
    * Whether or not tutorial mode has been entered.
    */
    public static bool tutorialMode = false;

    /**
    * Override the faster tutorial speed value and set it to this value.
    */
    public float tutorialSpeedOverride = 14f;

    public static float tutorialSpeedAmount = 14f;

    /**
    * Whether or not to enable the faster tutorial speed.
    */
    public bool enableTutorialSpeed = true;

    /**
    * Whether or not the tutorial should be played at faster than normal speed.
    */
    public static bool tutorialSpeed = false;

    public void Trigger()
    {
        TutorialModeAction.tutorialMode = this.enableTutorialMode;
        TutorialModeAction.tutorialSpeed = this.enableTutorialSpeed;
        TutorialModeAction.tutorialSpeedAmount = this.tutorialSpeedOverride;
    }
}
