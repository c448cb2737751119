/*
 * Tracks two sector numbers. generatingSector is used for content being built and rises by one on
 * each SectorGenerationComplete. GameState.sector holds the player's sector and is set by
 * enterSector, which also sets GameState.speed from the sector's baseSpeed.
 */
using UnityEngine;

public class SectorController : MonoBehaviour {

    public int sectorsPerZone = 3;
	public int startSector = -1;
	private int generatingSector = -1;
	
	// Use this for initialization
	void Start () {
		generatingSector = startSector;
		// Resetting to -1 makes enterSector see a change, so speed is always set at start.
		GameState.sector = -1;
		enterSector(startSector , false);
	}
		
	// Update is called once per frame
	void Update () {
		
	}

	void SectorGenerationComplete () {
		generatingSector++;
        Debug.Log("______________________Advancing to Sector: " + generatingSector);
	}

	Sector getSector(int sectorNum) {
		return Sector.get(sectorNum);
	}

	public void enterSector(int sectorNum,bool anounce = true) {
		
		// A negative sector becomes 0: a startSector of -1 gives a generating sector of -1 but a
		// player sector of 0.
		if(sectorNum<0)
			sectorNum = 0;
		
		
		if(sectorNum!=GameState.sector)
		{					
			GameState.sector=sectorNum;
			Sector currentSector = getSector(sectorNum);
			GameState.speed = currentSector.baseSpeed;
			Debug.Log ("starting sector: "+sectorNum);
		}
	}
	
	public int getGeneratingSector(){
		return generatingSector;	
	}
	
	public int getPlayerSector() {
		return GameState.sector;
	}
}
