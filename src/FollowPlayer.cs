using UnityEngine;

public class FollowPlayer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        
        GameObject spaceship = GameSceneController.find().player.spaceship.gameObject;
        Camera cam = GameSceneController.find().player.gameCamera.theCamera;

        Vector3 pos = spaceship.transform.position; // find position of player

        Vector3 viewportPos = cam.WorldToViewportPoint(pos); // project world onto the screen plane

        Vector3 viewPortInUISpace = UIUtils.ViewportToUISpace(viewportPos);

        transform.localPosition = viewPortInUISpace;

        TouchDebugLog.moveText = "Player Hud Locale:\nWorld: " + pos + "\nViewport: " + viewportPos + "\nUI: " + viewPortInUISpace;
	}
}
