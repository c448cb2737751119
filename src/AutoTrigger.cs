using UnityEngine;
using System.Collections.Generic;

/**
* Used to setup path elements so that they are automatically triggered, instead of being explicitly
* placed in position. Used by facebook mission spawning to introduce quest items when it is necessary.
*/
public class AutoTrigger : MonoBehaviour 
{
    /**
    * The path to set as a Auto Trigger
    */
    public MasterPath path;

    /**
    * The distance on the path for the AutoTrigger.
    */
    public float time;

    /**
    * Whether or not the lane the player is in when the Trigger occurs will cause the event to start.
    */
    public bool hitMyLane = true;

    /**
    * Whether or not a lane that is adjacent to the player's lane when the event occurs will cause the event to start.
    */
    public bool hitAdjacentLanes = true;

    /**
    * Whether or not any lane will cause the event to trigger when it occurs.
    */
    public bool hitAllLanes = true;

    private int lane;

    private float distance;
    private float distanceOnPath;
    private bool initialized = false;
    private bool triggered = false;

    // Use this for initialization
    void Start() 
    {   

    }

    
    // Update is called once per frame
    void Update() 
    {
        GameSceneController controller = GameSceneController.find();
        if (controller != null && initialized == false)
        {
            initialized = true;
            int gen =  controller.sectorController.getGeneratingSector();
            Sector s = Sector.get(gen);
            distance = distanceOnPath - (s.baseSpeed * time);
        }

        if (controller != null && triggered == false && controller.player.pathFollower.masterPath == path)
        {
            int currentLane = controller.player.controls.getCurrentLane();
            bool triggeredOk = hitAllLanes;

            if (!triggeredOk)
            {
                if (hitMyLane)
                {
                    if (currentLane == lane)
                    {
                        triggeredOk = true;
                    }
                }
            }

            if (!triggeredOk)
            {
                if (hitAdjacentLanes)
                {
                    LaneLayout layout = controller.getCurrentLayout();
                    List<int> adj = layout.getAdjacentLanes(lane);

                    foreach (int adjLane in adj)
                    {
                        if (adjLane == currentLane)
                        {
                            triggeredOk = true;
                            break;
                        }
                    }
                }   
            }

            // see if we passed the trigger point on the path and trigger the event
            float pathDist = path.getDistance();
            if (triggeredOk && pathDist > distance && pathDist < distanceOnPath)
            {
                this.triggered = true;
                BroadcastMessage("Play", SendMessageOptions.DontRequireReceiver);
                BroadcastMessage("Trigger", SendMessageOptions.DontRequireReceiver);

            }
        }
    }

    private void Restart()
    {
        this.triggered = false;
        this.initialized = false;
    }

    public void setPath(MasterPath masterPath, float dist, int lane)
    {
        this.initialized = false;
        this.path = masterPath;
        this.distanceOnPath = dist;
        this.lane = lane;
    }
}
