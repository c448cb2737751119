/*
 * Restores store purchases, then broadcasts UpdatePanel to refresh the UI hierarchy.
 */
using UnityEngine;

public class RestorePurchasesButton : MonoBehaviour {

	private void OnClick(){
		GlobalState.storeManager.restorePurchases();
		transform.root.BroadcastMessage("UpdatePanel");
	}
}
