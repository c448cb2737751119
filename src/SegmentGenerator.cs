/*
 * Decides which segment to load next, from a queue of segments refilled by a queue of groups. When
 * segments run out, the head group supplies more. A Fixed group enqueues all its segments and is
 * retired at once. A Random group enqueues one valid segment per call and stays until its loaded
 * length exceeds sector.length * group.length. With nothing queued, the default segment is
 * returned; currentLength grows through addLength as segments load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SegmentGenerator {
    private Segment defaultSegment;
    private Queue<SegmentGroup> segmentGroups;
    private Queue<Segment> segments;
    private float currentLength = 0f;  // tracking length of the current group so we know when to go to the next

    public SegmentGenerator()
    {
        this.segments = new Queue<Segment>();
        this.segmentGroups = new Queue<SegmentGroup>();
    }

    public Segment Next()
    {
    	Segment seg;
    	GameSceneController gs = GameSceneController.find();
    	Sector sector = Sector.get( gs.sectorController.getGeneratingSector() );
    	
    	//when no segments are queued, process the next group on the queue
		if(segments.Count <= 0 && segmentGroups.Count > 0){
        	SegmentGroup group = segmentGroups.Peek();
        	bool next = false;
        	
        	switch(group.type){
        		case SegmentGroup.Type.Fixed:
        		   AddSegments(group.segments);
        		   next = true;
        		   break;
				case SegmentGroup.Type.Random:
				default:
				   AddRandomSegments(group.segments, 1);
				   // With sector length 1000 and group length 0.5, the group retires once more
				   // than 500 units have loaded since it began.
				   next = currentLength > ( sector.length * group.length);
				   break;
        	}
			
			if(next) {
				//bump to the next segment group
				segmentGroups.Dequeue();
				// The next group measures its length from zero.
				currentLength = 0;
			}
        }
        
        if(segments.Count > 0) {
        	seg = segments.Dequeue();	
        } else {
        	seg = defaultSegment;
        }
        
        return seg;
    }

    public void AddSegments(string[] arr){
        foreach(string s in arr) {
            Segment seg = Segment.get(s);
            segments.Enqueue(seg);
        }
    }

    public void AddRandomSegments(string[] arr, int amount){
        int i = 0;

		List<Segment> defs = new List<Segment>();
		GameSceneController gs = GameSceneController.find();
		
        foreach(string s in arr) {
			var seg = Segment.get(s);
		
            // Only segments valid for the generating sector's difficulty are candidates.
            if(seg.validForDifficulty( gs.sectorController.getGeneratingSector() )) {
				defs.Add(seg);
            }
        }
        
        for(; i < amount;i++) {
        	Segment seg;
            if(defs.Count > 0) {
                seg = defs[Random.Range(0, defs.Count)];
            }  else {
				// The default segment is used when no candidate qualifies.
				seg = defaultSegment;
            }
            
            segments.Enqueue(seg);
        }
    }

    public bool isEmpty() {    
        // The default segment does not count, so this is true whenever both queues are empty.
        return !(segments.Count > 0 || segmentGroups.Count > 0);
    }
    
    public void setDefaultSegment(string seg) {
        defaultSegment = Segment.get(seg);
    }
    
    public void addSegmentGroup(SegmentGroup segs)
    {
        segmentGroups.Enqueue(segs);
    }
    
    public void addLength(float len) {
        currentLength += len;
    }
}
