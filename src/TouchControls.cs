/*
 * Turns mouse and touch input into lane changes, barrel rolls and weapon fire, and steers the
 * object toward the chosen lane. Update passes the mouse as a touch with id -1, and each finger's
 * phase, to ProcessTouch. A press holds the weapon trigger, and a drag past sensitivity becomes a
 * swipe whose angle picks either a roll or a lane. A quick release with no swipe fires a single
 * shot. While enabled, each frame moves toward the target lane and turns to face a point lookAhead
 * ahead of it; control stays disabled until FlightStart.
 */
using UnityEngine;
using System.Text;

public class TouchControls : MonoBehaviour
{
    const float FAKE_TOUCH = -1f;

    public GameCamera gameCamera;

    public float maneuverability = 0.4f; 
    public float lookAhead = 8;
    public float turnSpeed = 180;
    public float sensitivity = 1f;
    public float tapTime = 0.1f;

    private Vector3 target;
    private int targetLane = 0;
    private int previousLane = 0;
    private Vector2 touchDelta = new Vector2();
    /// <summary>
    /// Id of the touch that owns the current press; only that touch can swipe or release.
    /// </summary>
    private float touchId = 0;
    private bool touchHeld = false;
    private Vector2 touchStart;
    private bool gestureActive = false;
    private bool gestureComplete = false;
    private Vector2 gestureStart;
    private Vector2 gestureDelta = new Vector2();
    private Vector2 frameDelta = new Vector2();
    private Vector2 lastFrame = new Vector2();

    private bool disabled = true;

    public AudioClip leftSound, rightSound, rollSound;

    /// <summary>
    /// Start clears this, so swipes are ignored until it is set true again.
    /// </summary>
    public static bool swipeEnabled = true;
    private float sensitivitySqr;
    private float touchStartTime;

    /// <summary>
    /// When set, a swipe may only move to forcedLane.
    /// </summary>
    public static bool forceLane = false;
    public static int forcedLane = 0;

    void Start()
    {
        targetLane = 0;
        previousLane = targetLane;
        target = Vector3.zero;
        transform.localPosition = target;
        // Squared so it can be compared with sqrMagnitude; e.g. sensitivity 2 gives 4.
        sensitivitySqr = sensitivity * sensitivity;

        swipeEnabled = false;
    }

    public static string debugString = string.Empty;

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            ProcessTouch(FAKE_TOUCH, Input.mousePosition, Phase.start);
        }
        else if (Input.GetMouseButtonUp(0))
        {
            ProcessTouch(FAKE_TOUCH, Input.mousePosition, Phase.end);
        }
        else if (Input.GetMouseButton(0))
        {
            ProcessTouch(FAKE_TOUCH, Input.mousePosition, Phase.update);
        }

        for (int i = 0; i < Input.touches.Length; i++)
        {
            Touch touch = Input.touches[i];

            if (touch.phase == TouchPhase.Began)
            {
                ProcessTouch(touch.fingerId, touch.position, Phase.start);
            }
            else if (touch.phase == TouchPhase.Moved)
            {
                ProcessTouch(touch.fingerId, touch.position, Phase.update);
            }
            if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
            {
                ProcessTouch(touch.fingerId, touch.position, Phase.end);
            }
        }

        if (!disabled)
        {
            target = getLanes().LanePosition(targetLane);
            // Approach speed scales with game speed.
            transform.localPosition = Vector3.MoveTowards(
                transform.localPosition, target, maneuverability * GameState.speed * Time.deltaTime);

            Vector3 forward = target + new Vector3(0, 0, 1) * lookAhead - transform.localPosition;
            // Quartering the sideways part keeps the nose from swinging hard toward the lane.
            forward.x *= 0.25f;
            Vector3 up = Vector3.up;
            // Up leans by the remaining x distance, so the ship banks while changing lanes; e.g. a
            // target 2 units left gives up (-2,1,0).
            up.x = 1f * (target.x - transform.localPosition.x);
            Quaternion turnDest = Quaternion.LookRotation(forward, up);
            transform.localRotation = Quaternion.RotateTowards(transform.localRotation, turnDest, turnSpeed * Time.deltaTime);
        }
    }

    private LaneLayout getLanes()
    {
        return GameSceneController.find().player.getLanes();
    }

    public int getCurrentLane()
    {
        return targetLane;
    }

    private enum Phase { start, update, end}

    private void ProcessTouch(float id, Vector2 position, Phase phase)
    {
        // Positions are normalized first, so sensitivity is in NormalizeTouchPosition's units.
        position = UIUtils.NormalizeTouchPosition(position);
        frameDelta = position - lastFrame;
        lastFrame = position;

        //Calculate before touch held is overridden
        if (!gestureActive && phase == Phase.start)
        {
            // A new press is accepted only when no gesture is under way, and it becomes the owning
            // touch.
            touchId = id;
            StartTouch(position);
        }
        touchDelta = position - touchStart;

        // The first event of a held press starts a gesture. A swipe fires once the drag from
        // gestureStart reaches sensitivity, and DoGesture then ends the gesture. The next event
        // starts a fresh gesture from there, so one drag can chain several swipes.
        if (touchHeld && id == touchId)
        {
            if (!gestureActive)
            {
                StartGesture(position);
            }
            //Calculate after gesture is started, but before position is overridden
            gestureDelta = position - gestureStart;

            if (gestureActive)
            {
                if (gestureDelta.sqrMagnitude >= sensitivitySqr)
                {
                    DoGesture(position);
                }
            }
        }
        // The end phase runs after the gesture check, so movement in the release event can still
        // swipe before the touch is released.
        if (touchHeld && id == touchId && phase == Phase.end)
        {
            EndGesture(position);
            ReleaseTouch(position);
        }

        debugLog(phase);
    }

    private void StartTouch(Vector2 position)
    {
        GameSceneController.find().player.weapon.holdTrigger();

        touchHeld = true;
        touchStartTime = Time.realtimeSinceStartup;
        touchStart = position;
        gestureComplete = false;
    }

    private void StartGesture(Vector2 position)
    {
        gestureActive = true;
        gestureStart = position;
    }

    private void DoGesture(Vector2 position)
    {
        float angle = Mathf.Atan2(gestureDelta.y, gestureDelta.x);
        Swipe(angle);
        gestureComplete = true;
        gestureActive = false;
    }

    private void EndGesture(Vector2 position)
    {
        gestureActive = false;
    }

    private void ReleaseTouch(Vector2 position)
    {
        touchHeld = false;
        // A tap is a release within tapTime of the press with no swipe; e.g. with tapTime 0.1, a
        // release at 0.08 s fires a single shot.
        if (touchStartTime + tapTime > Time.realtimeSinceStartup && !gestureComplete)
        {     
            Tap(position);
        }
        // Always released, matching the holdTrigger in StartTouch.
        GameSceneController.find().player.weapon.releaseTrigger();
    }
   
    private void Tap(Vector2 position)
    {
        if (!gestureActive && !gestureComplete)
        {
            GameSceneController.find().player.weapon.singleShot();
        }
    }

    private void Swipe(float theta)
    {
        if (swipeEnabled)
        {
            bool didSwipe = false;
            //tests for barrel roll
            if (!gestureComplete && Mathf.Abs(theta - Mathf.PI / 2) < Mathf.PI / 8)
            {
                GameSceneController.find().player.movement.doABarrelRoll();
                GameAudio.playEffect(rollSound);
                didSwipe = true;
                previousLane = targetLane;
            }
            else
            {       
                int swipeLaneDir = getLanes().GetLaneInDirection(theta, targetLane);
                bool hasFree = !forceLane || swipeLaneDir == forcedLane;
                // After the first swipe of a press, a chained swipe may only go back to
                // previousLane.
                hasFree &= (!gestureComplete || swipeLaneDir == previousLane); //fix to prevent plowing... sorry

                if (hasFree)
                {
                    previousLane = targetLane;
                    targetLane = swipeLaneDir;
                    target = getLanes().LanePosition(targetLane);

                    // Sound plays only on an actual lane change; a non-negative cosine plays
                    // rightSound.
                    if (targetLane != previousLane)
                    {
                        if (Mathf.Cos(theta) >= 0)
                        {
                            GameAudio.playEffect(rightSound);
                        }
                        else
                        {
                            GameAudio.playEffect(leftSound);
                        }
                    }

                    // The camera is optional.
                    if (gameCamera != null)
                    {
                        gameCamera.setMoveTarget(target, transform.localPosition, maneuverability * GameState.speed);
                    }

                }
            }

        }
    }

    void debugLog(Phase phase)
    {
        // Rebuilt on every processed event into the static debugString.
        StringBuilder builder = new StringBuilder();
        builder.Append("Touch Data");
        builder.Append("\nPhase: "); builder.Append(phase);
        builder.Append("\nDuration: "); builder.Append(Time.realtimeSinceStartup - touchStartTime);
        builder.Append("\nDistance: "); builder.Append(touchDelta.magnitude);
        debugString = builder.ToString();
    }

    void ShipDisabled()
    {
        // Only steering stops; input still reaches the weapon, and swipes still change targetLane.
        disabled = true;
    }

    void ShipRestored()
    {
        disabled = false;
    }

    void FlightStart()
    {
        disabled = false;
    }
}
