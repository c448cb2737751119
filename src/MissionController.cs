/*
 * Keeps the ordered list of missions for the run and picks the next one whenever segment
 * generation runs dry. On MissionGenerationComplete it moves generatingMission to the next list
 * entry or creates a new mission. It then queues that mission's segment groups on the segment
 * generator and picks a story. It counts missions per sector and broadcasts
 * SectorGenerationComplete when a sector's quota is spent. startMission runs as the player enters
 * a segment and switches currentMission to that segment's recorded mission.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class MissionController : MonoBehaviour
{
    private string generatingStory;
    private string generatingMissionId;
    /// <summary>
    /// Countdown of missions still to generate for the current generating sector.
    /// </summary>
    private int missionsThisSector = 0;

    public static int MAX_STARS = 3;


    public Mission currentMission;
    public int currentMissionSector;
    public bool missionActive;

    public int missionSector;

    private List<Mission> missions = new List<Mission>();
    /// <summary>
    /// -1 until the first generation. With a tutorial added in Awake, the first call finds -1 + 1 =
    /// 0 &lt; 1 and steps to index 0, the tutorial.
    /// </summary>
    private int generatingMission = -1;

    public string testMission = string.Empty;
    public int missionsPerSector = 1;


    void Awake()
    {
        // A tutorial takes one extra mission slot in the first sector.
        missionsThisSector = missionsPerSector;
        
        if(GameState.tutorial.Length > 0) {
            addMission(GameState.tutorial);
            missionsThisSector++;
        }
    }

    void Start()
    {

    }

    void Update()
    {

    }

    int createMission()
    {
        string key;
        GameSceneController gs = GameSceneController.find();
        
        int sector = gs.sectorController.getGeneratingSector();
        string forceString = Sector.get(sector).forceMission;
        
        // Precedence is testMission, then the sector's forceMission, then a random key for the
        // sector.
        if (testMission.Length > 0) {
            Debug.Log("TEST MISSION: " + testMission);
            key = testMission;
        } else if(forceString.Length > 0) {
        	key = forceString;
        	Debug.Log("Sector Mission: " + key);
        } else {
            key = Mission.getRandomKeyForSector(sector);
            Debug.Log("Creating Mission: " + key);
        }

        return addMission(key);
    }

    int addMission(string missionId)
    {
        Mission mis = Mission.get(missionId);
        missions.Add(mis);
        // Index of the new mission, which segments record as their mission number.
        return missions.Count - 1;
    }

    //Mission public methods
    public Mission getMission(int missionNum)
    {
        return missions[missionNum];
    }

    public int getGeneratingMisssion()
    {
        return generatingMission;
    }
    
    public string getGeneratingMisssionId() {
        return generatingMissionId;
    }
    
    public string getGenerationStory() {
        return generatingStory;
    }

    public bool isGeneratingMission()
    {
        return true;
    }

    public void startMission(int missionNum, int sector)
    {
        // Out-of-range numbers, including the initial -1, leave the current mission unchanged.
        if (missionNum >= 0 && missionNum < missions.Count)
        {
            Mission mis = missions[missionNum];

            if (mis != currentMission)
            {
				currentMissionSector = sector;
                currentMission = mis;
            }
        }
    }

    private void MissionGenerationComplete()
    {
        // The quota is checked before generating. With missionsPerSector 1, the first call
        // generates and drops the count to 0, and the second call broadcasts, resets to 1, and
        // only then creates a mission. Because BroadcastMessage is synchronous, the new mission is
        // keyed to whatever sector the broadcast leaves.
        if (missionsThisSector <= 0)
        {
            GameSceneController.find().BroadcastMessage("SectorGenerationComplete", SendMessageOptions.DontRequireReceiver);
            missionsThisSector = missionsPerSector;
        }

        SegmentGenerator generator = GameSceneController.find().segmentController.getGenerator();
		
        // Already-listed missions, such as a tutorial, are used before new ones are created.
        if (generatingMission + 1 >= missions.Count) {
            generatingMission = createMission();
            Debug.Log("New Mission " + generatingMission);
        }
        else {
        	generatingMission++;
        }
        
        Debug.Log("Mission Num: " + generatingMission);
            
        Mission mis = getMission(generatingMission);
    
    
        // Groups are queued in mission order; SegmentGenerator consumes them one at a time.
        for (int i = 0; i < mis.segmentGroups.Length; i++) {
            generator.addSegmentGroup(mis.segmentGroups[i]);
        }
        
        generatingMissionId = mis.id;
        generatingStory = mis.randomStory();
        
        Debug.Log("Starting Mission " + generatingMission + " " + mis.id + " "+  generatingStory);
        
        missionsThisSector--;
    }
}
