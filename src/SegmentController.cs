/*
 * Streams level scenes in ahead of the player. A SegmentGenerator picks the next segment, and a
 * queue holds MasterPaths: the generating path receives new segments while the traveling path
 * carries the player. Preload loads one scene additively at a time once the remaining distance
 * falls under lookAheadDistance. The loaded scene's LevelSegment calls AddSegment, which appends
 * it and clears the loading flag. A resetPath segment starts a new MasterPath after the previous
 * one, and CompletePath destroys the traveled path and moves to the next.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SegmentController : MonoBehaviour {
	public string[] startSegments;
	public string defaultSegment;
		
	private float nextSegmentDistance = 0f;
    private SegmentGenerator generator;
    public MasterPath masterPathPrefab;	
    private MasterPath generatingMasterPath;
    private MasterPath travelingMasterPath;
    private Queue<MasterPath> pathQueue;
    private bool loadingSegment = false;
    
    public float lookAheadDistance = 400f;
    
	// Use this for initialization
	void Awake () {
        generator = new SegmentGenerator();
        generator.setDefaultSegment(defaultSegment);
        pathQueue = new Queue<MasterPath>();
        ResetPath();
        // The first path is both traveling and generating until a reset creates another.
        travelingMasterPath = pathQueue.Dequeue();
	}
	
	// Use this for initialization
	void Start () {
		if(GameState.tutorial.Length == 0 )
			generator.AddSegments( startSegments );

		Preload();
	}
	
	// Update is called once per frame
	void Update () {
        // During preflight, only the preload from Start runs.
        if(!GameState.preflight) {
            Preload();
        }
	}
	
	private void Preload() {
		
		if(generator.isEmpty()) {
			// BroadcastMessage is synchronous, so any groups its receivers queue are available to
			// generator.Next below.
			GameSceneController.find().BroadcastMessage("MissionGenerationComplete", SendMessageOptions.DontRequireReceiver);
		}
	
		// Only one scene loads at a time; AddSegment clears the flag.
		if(!loadingSegment) { 
	        float distance = travelingMasterPath.getDistanceToEnd();
	        
	        if(travelingMasterPath != generatingMasterPath) { 
	            // With 150 units left and a 300-unit generating path, the total of 450 is not
	            // under the default 400, so nothing loads.
	            distance += generatingMasterPath.getLength();
	        }
	        
	        bool load = (distance < lookAheadDistance);
	        load &= pathQueue.Count <= 2;
	        
	        if(load) {
				Segment next = generator.Next();
				LoadSegment(next);
	        }
	    }
    }
    
    private void LoadSegment(Segment seg){
    	// The reset happens before the load, so the scene's AddSegment appends to the new path.
    	if(seg.resetPath) ResetPath();
    	
    	Application.LoadLevelAdditiveAsync( seg.scene );
    	loadingSegment = true;
    }
    
    private void ResetPath(){
    	float start = 0;
    	if(generatingMasterPath != null) 
    		start = generatingMasterPath.getEndDistance();
                
        generatingMasterPath = Instantiate(masterPathPrefab) as MasterPath;    
        generatingMasterPath.setStartDistance(start);
        pathQueue.Enqueue(generatingMasterPath);        
    }
    
    public void CompletePath(){
        travelingMasterPath.BroadcastMessage("Relinquish", SendMessageOptions.DontRequireReceiver);
        travelingMasterPath.cleanup();
        Destroy (travelingMasterPath.gameObject);
        travelingMasterPath = pathQueue.Dequeue();
    }
    

    public void AddSegment(LevelSegment seg)
    {
		Debug.Log("Loading: " + seg.gameObject.name + " in sector " + seg.getSectorNumber());
        generatingMasterPath.addSegment(seg);
        // Feeds the length that retires random segment groups.
        generator.addLength(seg.getLength());
        
        loadingSegment = false;
		LoadFlight.segmentComplete = true;

    }
    
    public SegmentGenerator getGenerator(){
        return generator;
    }
    
    public MasterPath getTravelingPath(){
        return travelingMasterPath;
    }
    
    public MasterPath getGeneratingPath(){
    	return generatingMasterPath;
    }
}
