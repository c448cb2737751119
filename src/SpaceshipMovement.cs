/*
 * Animates the ship model's float, bank and two rotation effects on top of its starting local
 * rotation. Each frame theta advances, drifting the ship sideways on a sine and up and down on a
 * cosine at twice that rate. Outside preflight, OnCollide starts a spin and doABarrelRoll starts a
 * roll, each with its own countdown. ShipDisabled freezes everything until ShipRestored.
 */
using UnityEngine;

public class SpaceshipMovement : MonoBehaviour
{

    public float horizontalFloat = 0.5f;
    public float verticalFloat = 0.25f;
    public float tilt = 20;
    public float spinTime = 1f;
    public float rollTime = 0.5f;

    private float spinLeft = 0;   
    private float rollLeft = 0;
    private float theta = 0;
    private Quaternion startQ;

    public bool disabled = false;

    // Use this for initialization
    void Start()
    {
        startQ = transform.localRotation;
        string shipType = Player.getCurrent().getSelectedShip();
        Spaceship ship = Spaceship.get(shipType);
    }

    // Update is called once per frame
    void Update()
    {
        if (!disabled)
        {
            theta += Time.deltaTime;
            // In preflight only the vertical bob runs, and rotation is left unchanged.
            float dx = GameState.preflight ? 0 : Mathf.Sin(theta) * horizontalFloat;
            float dy = Mathf.Cos(2 * theta) * verticalFloat;

            transform.localPosition = new Vector3(dx, dy, 0);
            if (!GameState.preflight)
            {
                //spin after a collision
                Quaternion spinQ;
                if (spinLeft > 0)
                {
                    // Spin sweeps 0 to 360 degrees over spinTime; e.g. spinTime 1 with 0.25 left
                    // gives 270 degrees about x and z.
                    float spinDegrees = 360 * (1 - spinLeft / spinTime);
                    spinQ = Quaternion.Euler(spinDegrees, 0, spinDegrees);
                    spinLeft -= Time.deltaTime;
                }
                else
                {
                    spinQ = Quaternion.identity;
                }

                //barrel roll
                Quaternion barrelRollQ;

                if (rollLeft != 0)
                {
                    // A negative rollLeft reverses direction: rollTime 0.5 with -0.25 left gives
                    // 540, sweeping from 720 down to 360.
                    float rollDegrees = 360 * (1 - rollLeft / rollTime);
                    barrelRollQ = Quaternion.Euler(rollDegrees, 0, 0);
                    rollLeft = Mathf.MoveTowards(rollLeft, 0, Time.deltaTime);
                }
                else
                {
                    barrelRollQ = Quaternion.identity;
                }

                //banking
                Quaternion tiltQ = Quaternion.Euler(0, 0, tilt * -Mathf.Sin(theta));
                transform.localRotation = startQ * spinQ * barrelRollQ * tiltQ;
            }

        }
    }

    void OnCollide()
    {
        // A collision during a running spin does not restart it.
        if (spinLeft <= 0)
        {
            spinLeft = spinTime;
        }
    }

    void ShipDisabled()
    {
        disabled = true;
        spinLeft = 0;
        SendMessage("Play", SendMessageOptions.DontRequireReceiver);
    }

    void ShipRestored()
    {
        disabled = false;
    }

    public void doABarrelRoll()
    {
        if (rollLeft == 0)
        {
            Debug.Log("barrel roll");
            // A random sign picks the roll direction; the zero check makes a new roll wait for the
            // current one to finish.
            rollLeft = Random.Range(0f, 1f) > 0.5f ? -rollTime : rollTime;
        }
    }
}
