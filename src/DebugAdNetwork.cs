/*
 * Stands in for a real ad network. Both showAd and moreApps open an OK dialog with fixed ad text,
 * and Update reports the ad as closed to AdManager once that dialog object has been destroyed.
 * initialize creates the network under a parent object that persists across scenes.
 */
using UnityEngine;

public class DebugAdNetwork : MonoBehaviour, IAdNetwork
{
	private OkDialog dialog;
	private bool showing = false;

	private void Update(){
		// Unity's == null is true after the dialog is destroyed, which counts as the ad being
		// dismissed; clearing showing keeps onAdHide from firing every frame.
		if(showing && dialog == null){
			showing = false;
			AdManager.instance.onAdHide();
		}
	}

	public void showAd(){
		dialog = Instantiate(PrefabDefines.instance.okDialog) as OkDialog;
		dialog.setText("[Advertisement]\n\nTry SuperNova Noodles!\n\nThey are out of this world!", "Yum!");
		GenericDialog.show(dialog);
		showing = true;
	}

	public void moreApps(){
		dialog = Instantiate(PrefabDefines.instance.okDialog) as OkDialog;
		dialog.setText("[Advertisement]\n\nPlay Violence Guy and the Fortress of Explosions!", "Ker-blam!");
		GenericDialog.show(dialog);
		showing = true;
	}

	public static DebugAdNetwork initialize(GameObject parent){
		GameObject adHandler = new GameObject();
		adHandler.transform.parent = parent.transform;
		adHandler.name = "Debug Ad Network";
		adHandler.AddComponent<DebugAdNetwork>();
		DontDestroyOnLoad(adHandler);

		return adHandler.GetComponent<DebugAdNetwork>();
	}
}
