/*
 * Keeps a single menu camera. The first instance becomes the singleton; later ones pass it their
 * culling mask and pose, start a smooth move to that pose, then destroy themselves. Each frame the
 * camera eases position and rotation toward the target over adjustTime seconds, and the flight
 * camera is teleported to follow.
 */
using UnityEngine;

public class MenuCamera : MonoBehaviour {

	private static MenuCamera instance;

	public Camera menuCamera;

	private Vector3 startPos;
	private Vector3 endPos;
	private Quaternion startRot;
	private Quaternion endRot;

	private float progress;
	public float adjustTime = 3.0f;

	// Use this for initialization
	void Start () {
		if(instance == null){
			instance = this;
			// Start and end match, so the first camera holds still until a later menu starts a
			// move.
			startPos = endPos = transform.position;
			startRot = endRot = transform.rotation;
			progress = 0;
		} else {
			instance.menuCamera.cullingMask = this.menuCamera.cullingMask;
			instance.startMovement(transform.position, transform.rotation);
			GameObject.Destroy(this.gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(progress < adjustTime){
			// Clamping makes p end at exactly 1; with adjustTime 3, 1.5 seconds in gives p = 0.5.
			progress = Mathf.Min(adjustTime, progress + Time.deltaTime);
			float p = progress / adjustTime;
			transform.position = Vector3.Lerp(startPos, endPos, p);
			transform.rotation = Quaternion.Lerp(startRot, endRot, p);
		}

		GameSceneController flight = GameSceneController.find();
		if(flight != null){
			flight.player.gameCamera.teleportCamera(transform.position);
		}
	}

	private void startMovement(Vector3 targetPos, Quaternion targetRot){
		startPos = transform.position;
		endPos = targetPos;
		startRot = transform.rotation;
		endRot = targetRot;
		progress = 0;
	}

	public static void startFlight(){
		if(instance != null){
			GameObject.Destroy(instance.gameObject);
		}
	}

}
