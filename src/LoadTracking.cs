/*
 * Loading step that creates a "Track Client" object that survives scene loads, attaches a Flurry
 * client, stores it in GlobalState.track and finishes in one call.
 */
using UnityEngine;

public class LoadTracking : LoadTask
{
    public override void process()
    {
        GameObject output = new GameObject();
        Object.DontDestroyOnLoad(output);
        output.name = "Track Client";
        output.AddComponent<FlurryClient>();
        GlobalState.track = output.GetComponent<FlurryClient>();
        complete = true;
    }
}
