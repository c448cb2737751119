using UnityEngine;

public class ChainSequence : MonoBehaviour 
{
    /**
     * The first event in the event chain to run.
     */
    public TriggerChain chainStart;

    // Use this for initialization
    void Start() 
    {
        Debug.Log("Setup: " + chainStart + " " + this.name);
    }

    public virtual void SkipToEnd()
    {
            chainStart.SkipStep();
    }

    public virtual void Begin()
    {
        // BUGFIX: Chain Triggering can happen between different paths, so
        // the steps in the sequence may already be in motion when we're setup.
        // Don't setup those steps a second time, or they'll never trigger!
        if (!chainStart.triggered)
        {
            Debug.Log("Starting Sequence: " + this.name);
            chainStart.ExecuteStep();
        }
    }
}
