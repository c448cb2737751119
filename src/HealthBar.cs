/*
 * Shows health as text and plays a damage effect whenever health falls below the previous frame's
 * value. Start rewinds the damage tweens so they begin hidden. Each drop restarts them from the
 * beginning (forward, reset, forward) and spawns a finalFantasyText child at the bar's origin.
 * lastRecordedHealth starts at 0, so the first frame triggers nothing unless health is negative.
 */
using UnityEngine;

public class HealthBar : MonoBehaviour {

    public UILabel healthText;
    public GameObject damageEffect;
    public GameObject finalFantasyText;

    private float lastRecordedHealth;

    void Start()
    {
        if (damageEffect != null)
            damageEffect.BroadcastMessage("PlayReverse", SendMessageOptions.DontRequireReceiver);
    }

    // Update is called once per frame
	void Update ()
    {
        if (GameState.health < lastRecordedHealth && damageEffect != null)
        {
            damageEffect.BroadcastMessage("PlayForward", SendMessageOptions.DontRequireReceiver);
            damageEffect.BroadcastMessage("Reset", SendMessageOptions.DontRequireReceiver);
            damageEffect.BroadcastMessage("PlayForward", SendMessageOptions.DontRequireReceiver);

            GameObject ff = Instantiate(finalFantasyText) as GameObject;
            ff.transform.parent = this.transform;
            ff.transform.localScale = Vector3.one;
            ff.transform.localPosition = Vector3.zero;
        }

        lastRecordedHealth = GameState.health;
        
        healthText.text = GameState.health.ToString();
    }
}
