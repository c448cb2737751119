/*
 * Loading step that finishes once three seconds of real time have passed since it was constructed.
 */
using UnityEngine;

public class LoadTime : LoadTask
{
    private float timeStart;

    public LoadTime()
    {
        timeStart = Time.realtimeSinceStartup;
    }

    public override void process()
    {
        complete = Time.realtimeSinceStartup > timeStart + 3;
    }
}
