using System;
using System.Collections.Generic;
using UnityEngine;

public class GeneratorConfig : MonoBehaviour
{
	public bool allowScheduledObstacles;
	public bool coinsOnlyOnPath;
	public bool noPowerups;
	public bool fixSafeLane;
	public int fixedSafeLaneNumber;
	public ObstacleSet getObstacleSet() { throw new NotImplementedException(); }
	public void setRotation(int mask) { }
	public void setStart(float distance) { }
	public void setEnd(float distance) { }
	public void setSector(int sector) { }
	public void setBackdrop(string backdrop) { }
}
