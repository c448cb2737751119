/*
 * Component linking an object to the shared ObjectPool for getting and releasing, and broadcasting
 * Restart on Start unless one has already run.
 */
using UnityEngine;

public class PooledObject : MonoBehaviour
{
    public string poolName;
    private bool initialized;

    private void Start()
    {
        if (!initialized)
        {
            // This broadcast also reaches this component's own private Restart, which sets
            // initialized.
            BroadcastMessage("Restart", SendMessageOptions.DontRequireReceiver);
        }
    }

    public PooledObject GetFromPool()
    {
        return ObjectPool.getInstance().Get(this);
    }

    public void Relinquish()
    {
        ObjectPool.getInstance().Relinquish(this);
    }

    private void Restart()
    {
        initialized = true;
    }
}
