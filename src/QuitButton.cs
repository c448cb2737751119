/*
 * Logs a farewell message and quits the application when clicked.
 */
using UnityEngine;

public class QuitButton : MonoBehaviour {

	private void OnClick(){
		Debug.Log("Adeiu");
		Application.Quit();
	}
}
