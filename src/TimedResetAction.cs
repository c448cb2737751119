using UnityEngine;

/**
* Resets the object after a specified amount of time.
*/
public class TimedResetAction : MonoBehaviour 
{
    /**
    * The time to wait before resetting.
    */
    public float resetTime = 1;

    float timeLeft;
    bool timerRunning;

    // Use this for initialization
    void Start() {}
    
    // Update is called once per frame
    void Update() 
    {
        if (timerRunning == true)
        {
            timeLeft -= Time.deltaTime;
            if (timeLeft < 0)
            {
                timerRunning = false;
                BroadcastMessage("Restart", SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    void Trigger()
    {
        timeLeft = resetTime;
        timerRunning = true;
    }
}
