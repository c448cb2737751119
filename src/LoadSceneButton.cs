/*
 * Loads the named scene on click, which is the main menu by default.
 */
using UnityEngine;

public class LoadSceneButton : MonoBehaviour {

	public string sceneName = "MainMenu";
	
	private void OnClick() {
		GameLoad.loadScene(sceneName);
	}
}
