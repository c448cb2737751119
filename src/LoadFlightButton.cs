/*
 * On click, adds the configured tutorial to the player if one is set, then loads the flight scene.
 */
using UnityEngine;

public class LoadFlightButton : MonoBehaviour {

	public string tutorial = string.Empty;

	private void OnClick() {
		if(tutorial.Length > 0) {
			Player.getCurrent().addTutorial(tutorial);
		}
		GameLoad.loadFlight();
	}
}
