/*
 * Click handler that toggles pause: pausing stops game time and hides the sprite, and resuming
 * restores time, clears the message and shows the sprite.
 */
using UnityEngine;

public class Pause : MonoBehaviour
{
    public bool paused = false;
    public UISprite sprite;

    void Start()
    {

    }

    void Update()
    {
        // Update still runs at time scale zero, so the paused message is shown again each frame.
        if (paused)
        {
            Message.Display(Loc.t("hud_paused"));
        }
    }

    void OnClick()
    {
        paused = !paused;
        if (paused)
        {
            Time.timeScale = 0;
            if (sprite)
            {
                sprite.enabled = false;
            }
        }
        else
        {
            Time.timeScale = 1;
            Message.Clear();
            if (sprite)
            {
                sprite.enabled = true;
            }
        }
    }
}
