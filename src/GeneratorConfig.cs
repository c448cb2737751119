/*
 * How a level segment is filled by the obstacle generator: the obstacle set for each sector (the
 * last one serves every sector after it), the stretch of the master path that the segment covers,
 * its sector, its backdrop (obstacles placed in it take on that zone's colours) and the turn it
 * was given around the path (obstacles are turned with it).
 */
using UnityEngine;

public class GeneratorConfig : MonoBehaviour
{
	public bool allowScheduledObstacles = true;
	public bool coinsOnlyOnPath;
	public bool noPowerups;
	public bool fixSafeLane;
	public int fixedSafeLaneNumber;
	public ObstacleSet[] obstacleSets = new ObstacleSet[0];
	public int rotations = 4;

	private float start;
	private float end;
	private int sector;
	private int rotation;
	private string backdrop = string.Empty;

	public ObstacleSet getObstacleSet()
	{
		return obstacleSets[Mathf.Clamp(sector, 0, obstacleSets.Length - 1)];
	}

	public void setRotation(int mask)
	{
		rotation = mask;
	}

	public void setStart(float distance)
	{
		start = distance;
	}

	public void setEnd(float distance)
	{
		end = distance;
	}

	public void setSector(int sector)
	{
		this.sector = sector;
	}

	public void setBackdrop(string backdrop)
	{
		this.backdrop = backdrop;
	}

	public bool covers(float distance)
	{
		return distance >= start && distance < end;
	}

	public float getEnd()
	{
		return end;
	}

	public string getBackdrop()
	{
		return backdrop;
	}

	public float getRotationAngle()
	{
		return 360f / rotations * rotation;
	}
}
