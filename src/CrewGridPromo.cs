/*
 * Clicking logs a promo click for the sale item and loads the configured scene.
 */
using UnityEngine;

public class CrewGridPromo : MonoBehaviour {

	public string saleItemId;
	public string sceneName = "StoreMenu";

	private void OnClick(){
		Track.instance.clickPromo(saleItemId, "ResultsScreen");
		GameLoad.loadScene(sceneName);
	}
}
