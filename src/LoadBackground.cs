/*
 * Instantiates the flight backdrop's background prefab from Resources, when a backdrop id was
 * recorded.
 */
using UnityEngine;

public class LoadBackground : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(GameState.backdrop.Length > 0) {
			Backdrop back = Backdrop.get(GameState.backdrop);
			GameObject.Instantiate(Resources.Load("Backgrounds/" + back.prefab));
		}
	}
}
