/*
 * Start broadcasts Restart to this object and its children, as pooled objects do, unless a Restart
 * has already set initialized.
 */
using UnityEngine;

public class UnPooledObject : MonoBehaviour
{
    private bool initialized;

    private void Start()
    {
        if (!initialized)
        {
            BroadcastMessage("Restart", SendMessageOptions.DontRequireReceiver);
        }
    }

    private void Restart()
    {
        initialized = true;
    }
}
