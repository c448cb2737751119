/*
 * Shows a powerup's icon with a fill equal to its remaining time over its duration, clamped to
 * 0–1. For example, 2.5 s left of 10 gives 0.25. setPowerup must run before Update.
 */
using UnityEngine;

public class PowerupDisplay : MonoBehaviour
{
    public UISprite background;
    public UISprite progressbar;

    Powerup powerup;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        float prog = GameState.getPowerupRemaining(powerup.id) / powerup.duration;

        prog = Mathf.Clamp(prog, 0, 1);

        progressbar.fillAmount = prog;
    }

    public void setPowerup(Powerup p)
    {
        powerup = p;

        background.spriteName = p.icon;
        progressbar.spriteName = p.icon;
    }
}
