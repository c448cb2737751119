/*
 * A one-shot trigger zone sends messages to a target when the ship enters it. ActionTrigger reacts
 * only to colliders tagged SpaceshipController, disarms itself, and broadcasts Play and Trigger to
 * the target and its children. It also starts a ParticleSystem on the target if there is one.
 * AfterburnAction handles Trigger by passing its two fields to the player's afterburner.
 */
using UnityEngine;

public class ActionTrigger : MonoBehaviour
{

    private bool triggerActive = true;
    public GameObject triggerable;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void Restart()
    {
        // Re-arms the zone so the next ship entry fires again.
        triggerActive = true;
    }

    void OnTriggerEnter(Collider other)
    {
        if (triggerActive)
        {
            if (other.tag == "SpaceshipController")
            {
                // Disarms before broadcasting, so the zone fires once per arming.
                triggerActive = false;

                if (triggerable == null)
                {
                    // With no target set, the trigger's own object receives the messages.
                    triggerable = gameObject;
                }
                //activate trigger
                triggerable.BroadcastMessage("Play", SendMessageOptions.DontRequireReceiver);
                triggerable.BroadcastMessage("Trigger", SendMessageOptions.DontRequireReceiver);
                if (triggerable.GetComponent<ParticleSystem>())
                {
                    triggerable.GetComponent<ParticleSystem>().Play();
                }
            }
        }
    }



}

public class AfterburnAction : MonoBehaviour, ITriggerable
{
    public bool afterburnerEnabled = false;
    public float speedBoost = 8;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Trigger()
    {
        GameSceneController.find().player.afterburner.enableBoost(afterburnerEnabled, speedBoost);
    }
}
