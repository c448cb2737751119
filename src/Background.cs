/*
 * Turns the background camera with the player's game camera each frame, on top of a base rotation.
 * While preflight lasts, that base rotation keeps spinning.
 */
using UnityEngine;

public class Background : MonoBehaviour {

	public GameObject backgroundCamera;
	public Vector3 preflightRotation;

	private Quaternion baseRotation;
	private Transform gameCamera;


	// Use this for initialization
	void Start () {
		GameSceneController gs = GameSceneController.find();
		if(gs != null) {
			gameCamera = gs.player.gameCamera.theCamera.transform;
		}
		baseRotation = backgroundCamera.transform.rotation;
	}
	
	// Update is called once per frame
	void Update () {
		if(GameState.preflight) {
			// The spin is scaled by deltaTime, so preflightRotation is in degrees per second about
			// each axis.
			baseRotation = baseRotation * Quaternion.Euler( Time.deltaTime * preflightRotation );
		}

		if(gameCamera != null) {
			backgroundCamera.transform.rotation = baseRotation * gameCamera.rotation;
		}
	}
}
