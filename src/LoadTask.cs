/*
 * Base for loading steps: callers repeat process() until isComplete() reports true.
 */
using UnityEngine;

public abstract class LoadTask
{
    protected bool complete = false;

    public abstract void process();

    public bool isComplete()
    {
        return complete;
    }
}
