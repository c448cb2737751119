/*
 * Shows a single status label for displayTime seconds. Display stores the text and restarts the
 * timer, and does nothing before Start has set the instance. Update shows the label while the
 * timer is above zero and counts it down. Clear hides it on the next frame and requires the
 * instance.
 */
using UnityEngine;

public class Message : MonoBehaviour
{
    public float displayTime = 3.0f;

    private static Message instance;
    private float timeLeft;
    private UILabel text;

    // Use this for initialization
    void Start()
    {
        text = GetComponent("UILabel") as UILabel;
        instance = this;
        text.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (timeLeft > 0)
        {
            text.enabled =true;
            timeLeft -= Time.deltaTime;
        }
        else
        {
            text.enabled = false;
        }
    }

    public static void Display(string msg)
    {
        if (instance)
        {
            instance.text.text = msg;
            instance.timeLeft = instance.displayTime;
        }
    }

    public static void Clear()
    {
        instance.timeLeft = 0;
    }
}
