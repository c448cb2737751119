/*
 * Deactivates its object while the current player has not finished the intro tutorial. It checks
 * once at Start, or every frame if delayCheck is set. Once the object is deactivated its Update
 * stops running, so it never shows itself again.
 */
using UnityEngine;

public class HideForFirstFlight : MonoBehaviour
{
    public bool delayCheck = false;

    void Start()
    {
        if (!delayCheck)
        {
            doCheck();
        }
    }

    void Update()
    {
        if (delayCheck)
        {
            doCheck();

        }
    }

    void doCheck()
    {
        bool hide = !Tutorials.isIntroComplete(Player.getCurrent());
        if (hide)
        {
            gameObject.SetActive(false);
        }
    }
}
