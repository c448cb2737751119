/*
 * Holds one piece of level geometry and its own spline path. On Start it records the mission and
 * sector being generated and registers with the segment controller, which appends it to the master
 * path. startAt places and orients the segment so its path begins where the previous path ends. It
 * can also roll the segment about the joint's forward axis by a random multiple of 360/rotations.
 * The stage, end distance and backdrop are set from outside and read back through the getters.
 */
using System.Linq;
using UnityEngine;

public class LevelSegment : MonoBehaviour {
	public Spline path;
	public bool randomOrientation = true;
	public int rotations = 4;
	
	private int missionNumber = 0;
	private int sectorNumber = 0;
	public int minimumDifficulty = 0;
	public GeneratorConfig generatorConfig;
	private float endDistance = 0;
	
	public enum MissionStage : int {
		Start,
		Standard,
		End
	};

	MissionStage stage = MissionStage.Standard;
	private string backdrop = string.Empty;


	void Start () {
		path.normalMode = Spline.NormalMode.Fixed;

		GameSceneController gs = GameSceneController.find();
	    if(gs != null) {
	    	setMissionNumber(gs.missionController.getGeneratingMisssion());
			setSectorNumber(gs.sectorController.getGeneratingSector());
			
	        gs.segmentController.AddSegment(this);
			// AddSegment on the line above ends up calling setBackdrop through the master path, so
			// the backdrop is already set when ChangeZone is broadcast to the children.
			BroadcastMessage("ChangeZone", backdrop, SendMessageOptions.DontRequireReceiver);
	    }
	}
	
	void Update() {	
	}
	
	public Spline getPath(){
		return path;
	}

	public void startAt(Spline oldPath){ //Does a lot of math to figure out what the starting position of the path should be
    	// Starts from an identity transform so the rotations and the position offset below are
    	// measured from a known pose.
    	transform.position = Vector3.zero;
    	transform.rotation = Quaternion.identity;

		//Matching 3D vectors for the orientation of the paths
    	Vector3 a1 = oldPath.GetOrientationOnSpline(1f) * Vector3.forward;
    	Vector3 a2 = path.GetOrientationOnSpline(0f) * Vector3.forward;
    	// Rotates this path's starting forward direction onto the old path's ending forward
    	// direction.
    	Quaternion q = Quaternion.FromToRotation(a2, a1);
    	transform.Rotate(q.eulerAngles);
    	
    	float rotation = 0f;
    	int mask = 0;
    	
    	//Finds rotation
    	if(randomOrientation) {
			// mask is in 0..rotations-1; with rotations 4 and mask 2 the roll is 90 * 2 = 180
			// degrees.
			mask = Random.Range(0, rotations);
    		rotation = (360.0f/rotations) * mask;
    	}
    	
    	//Sets Rotation
    	if (generatorConfig != null) {
    		// Gets 0 when randomOrientation is off, matching the zero roll.
    		generatorConfig.setRotation(mask); //Gives the level segment a mask
    	}

		Quaternion orientation = oldPath.GetOrientationOnSpline(1f); //End of the last path(oldPath)
		Vector3 up1 = orientation * Vector3.up;
		Vector3 f = orientation * Vector3.forward;
		Quaternion thisOrientation = path.GetOrientationOnSpline(0f); //Beginning of this path
		Vector3 up2 = thisOrientation * Vector3.up;
		
		//Matching vector stuff part 2
		float deltaPitch = Vector3.Angle(up2, up1);
		Quaternion fixP = Quaternion.AngleAxis(-deltaPitch, f);
		if( Vector3.Angle(up1, fixP * up2) > 5f) {
			deltaPitch = -deltaPitch;
		}		
		fixP = Quaternion.AngleAxis(-deltaPitch, f);
		// Both rolls are about the world-space forward axis at the joint, so the matched forward
		// direction is left unchanged.
		transform.Rotate(f, -deltaPitch, Space.World);
		transform.Rotate(f, rotation, Space.World); //Applies rotation from above
		
		//sets the positions
		transform.position = oldPath.GetPositionOnSpline(1f) - path.GetPositionOnSpline(0f);

		//Ensuring that things stay lined up
		foreach(SplineNode n in path.SplineNodes) {
			float param = path.GetClosestPointParam(n.transform.position, 5, 0f, 1f, 0.01f);
			Vector3 fwd = path.GetOrientationOnSpline(param) * Vector3.forward;
			// Rotating a node about an axis through itself keeps its position but takes the random
			// roll back out of its orientation, so the spline's up direction continues from the
			// previous path.
			n.transform.Rotate(fwd, -rotation, Space.World);
		}
		
		if(oldPath.GetComponent("GeneratorConfig") && path.GetComponent("GeneratorConfig")) {
			GeneratorConfig currConfig = oldPath.GetComponent("GeneratorConfig") as GeneratorConfig;
			GeneratorConfig nextConfig = path.GetComponent("GeneratorConfig") as GeneratorConfig;
		}
    }

	public MissionStage getMissionStage(){
		return this.stage;
	}
	
	public void setMissionStage(MissionStage ms){
		this.stage = ms;
	}
	
	public int getMissionNumber(){
		return missionNumber;
	}
	
	public void setMissionNumber(int num){
		missionNumber = num;
	}
	
	public int getSectorNumber(){
		return sectorNumber;
	}
	
	public void setSectorNumber(int num){
		sectorNumber = num;
	}
	
	public void setEndDistance(float amt){
		endDistance = amt;
	}
	
	public void setBackdrop(string bg) {
		backdrop = bg;
	}
	
	public float getEndDistance(){
		return endDistance;
	}
	
    public float getLength()
    {
        // Length in world units of the whole path, read as the distance at normalized parameter 1.
        return path.ConvertNormalizedParameterToDistance(1f);
    }
}
