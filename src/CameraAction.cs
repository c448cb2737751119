using UnityEngine;

/**
* Causes the game camera to perform some kind of action.
*/
public class CameraAction : MonoBehaviour, ITriggerable 
{
    /**
    * The path object to use for movement.
    */
    public Spline path;

    /**
    * A transform object to use as a point in space.
    */
    public Transform cameraPoint;

    /**
    * The type of camera movement to use.
    */
    public GameCamera.CameraMovement type = GameCamera.CameraMovement.Stay;

    /** 
    * How long for the camera to be taken over.
    */
    public float time = 1f;

    // How fast to move the camera along the path.
    public float pathSpeed = 2f;

    // Use this for initialization
    void Start() 
    {
    }
    
    // Update is called once per frame
    void Update() 
    {   
    }

    /**
    * Trigger this action.
    */
    public void Trigger()
    {
        GameCamera camera = GameSceneController.find().player.gameCamera;

        if (type == GameCamera.CameraMovement.MoveToPoint)
        {
            camera.startPointAction(this.type, this.time, this.cameraPoint.position, pathSpeed);
        }
        else
        {
            camera.startAction(this.type, this.time, this.path, pathSpeed);
        }
    }
}
