/*
 * Builds one long spline out of loaded level segments by copying their nodes, and tracks the
 * player's distance along it. addSegment places each segment after the previous one and appends
 * its nodes. It then stamps start and end lengths on the segment's generator config, hands that to
 * the obstacle generator, and queues the segment. setCompletion moves the current segment to a
 * despawn queue once the distance passes its end, which starts the next segment's sector and
 * mission. Update destroys passed segments once more than two are waiting, and cleanup destroys
 * everything.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MasterPath : MonoBehaviour {
	public Spline path;
	public ObstacleGenerator generator;
	/// <summary>
	/// Segments on this path in order; after the first advance, the head is the segment the player
	/// is in.
	/// </summary>
	private Queue<LevelSegment> segmentQueue;
	private Queue<LevelSegment> despawnQueue;
	private LevelSegment queueEnd;
	/// <summary>
	/// Starts at 0, so the first positive completion advances as soon as two segments are queued.
	/// </summary>
	private float nextSegmentDistance = 0f;
	private float completion = 0;
	/// <summary>
	/// Where this path begins in run-wide distance, supplied as the previous path's end distance.
	/// </summary>
	private float startDistance;
	private string background;
	
	void Awake () {
		this.segmentQueue = new Queue<LevelSegment>();
		this.despawnQueue = new Queue<LevelSegment>();
	}

	void Start () {
        setBackground(GameSceneController.find().backgroundController.newBackdrop());
	}
	
	void Update () {
	    UnloadPrevious();
	}

	public Spline getPath(){
		return path;
	}

    public void addSegment(LevelSegment seg)
    {
		// The first segment stays where it is; later ones must be moved before their node
		// positions are copied below.
		if(queueEnd != null) seg.startAt(queueEnd.getPath());
		
		this.queueEnd = seg;
		
		GameSceneController gs = GameSceneController.find();
		
		// The path length before this segment's nodes are added, which is where the segment
		// starts.
		float currLength = getLength();
		GeneratorConfig genConf;
		if(seg.generatorConfig != null){
			genConf = seg.generatorConfig;
			genConf.setStart(currLength);
			genConf.setSector(gs.sectorController.getGeneratingSector());
			genConf.setBackdrop(background);
		}
		seg.setBackdrop(background);

		Spline segPath = seg.path;

		// Once the path has nodes, the segment's first node sits on the path's last node after
		// startAt, so it is skipped; a 4-node segment then adds 3 nodes.
		int i = (path.splineNodesArray.Count > 0)? 1: 0;
		for(; i < segPath.splineNodesArray.Count; i++){ //For each node
		    SplineNode node = segPath.splineNodesArray[i];
		    
		    GameObject newNode = path.AddSplineNode();
		    newNode.transform.parent = path.transform;
		    newNode.transform.position = node.transform.position;
		    newNode.transform.rotation = node.transform.rotation;
		}
		
		// getLength only reflects the new nodes after UpdateSpline.
		path.UpdateSpline();
        if(seg.generatorConfig != null) {
			genConf = seg.generatorConfig;
			genConf.setEnd(getLength()); 
			generator.addConf(genConf);
        }

		// A path-local length, compared with completion in setCompletion.
		seg.setEndDistance(getLength());
        segmentQueue.Enqueue(seg);
    }
    
    public void setBackground(string bg){
    	this.background = bg;
    }
    
    public string getBackground(){
    	return this.background;
    }
	
	public float getDistanceToEnd() {
	    return getLength() - completion;
	}

	public float getDistance(){
		return completion;
	}
	
    public float getLength()
    {
    	return path.ConvertNormalizedParameterToDistance(1f);
    }

    public void setCompletion(float dist)
    {
        completion = dist;
        
        // Requiring more than one segment keeps a segment queued for StartSegment to Peek. For
        // example, with two segments queued and the first ending at 120, a distance of 121
        // advances to the second.
        if(segmentQueue.Count > 1 && dist > nextSegmentDistance) {
        	// on to next segment
        	AdvanceSegment();
        }
    }

    public void setStartDistance(float dist)
    {
        startDistance = dist;
		generator.setStartDistance(dist);
    }

	public float getEndDistance()
	{
		// Converts the path's end into run-wide distance for the next path's start.
		return startDistance + getLength();
	}

	public void cleanup()
	{
		while(despawnQueue.Count > 0){
			unloadSegment(despawnQueue.Dequeue());
		}
		while(segmentQueue.Count > 0){
			unloadSegment(segmentQueue.Dequeue());
		}	
	}
	
	private void AdvanceSegment()
	{
		if(segmentQueue.Count > 0){
        	// on to next segment
        	despawnQueue.Enqueue(segmentQueue.Dequeue());
			// Relies on the Count > 1 check in setCompletion, so a segment remains after the
			// Dequeue.
			StartSegment(segmentQueue.Peek());
		}
	}
	
	private void StartSegment(LevelSegment seg)
	{
		Debug.Log("Entering: " + seg.gameObject.name + " => " + seg.getEndDistance());
		GameSceneController gs = GameSceneController.find();
		gs.sectorController.enterSector(seg.getSectorNumber(), true);
		gs.missionController.startMission( seg.getMissionNumber(), seg.getSectorNumber() );

		
		// Later setCompletion calls compare against this segment's end.
		nextSegmentDistance = seg.getEndDistance();
	}
	
	private void UnloadPrevious() {
	    // Up to two passed segments stay alive; a third destroys the oldest, at most one per
	    // frame.
	    if(despawnQueue.Count > 2) {
	        LevelSegment s = despawnQueue.Dequeue();
	        unloadSegment(s);
	    }
	}
	
	
	private void unloadSegment(LevelSegment seg){
		Debug.Log("Unloading: " + seg.gameObject.name);
		// Children get Relinquish before the segment object is destroyed.
		seg.BroadcastMessage( "Relinquish", SendMessageOptions.DontRequireReceiver);
		Destroy(seg.gameObject);
	}
}
