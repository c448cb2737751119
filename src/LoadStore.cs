/*
 * Loading step that builds a persistent StoreManager object, attaches the Android store manager,
 * stores it in GlobalState and initializes it, finishing in one call.
 */
using UnityEngine;

public class LoadStore : LoadTask
{
    public override void process()
    {
        GameObject output = new GameObject();
        Object.DontDestroyOnLoad(output);
        output.name = "StoreManager";
        output.AddComponent<AndroidPrime31StoreManager>();
        GlobalState.storeManager = output.GetComponent<AndroidPrime31StoreManager>();
        GlobalState.storeManager.initialize();
		// Falls back to a debug store manager on the same object.
		if(GlobalState.storeManager == null)
		{
			output.AddComponent<DebugStoreManager>();
			GlobalState.storeManager = output.GetComponent<DebugStoreManager>();
		}
        complete = true;
    }
}
