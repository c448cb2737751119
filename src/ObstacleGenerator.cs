/*
 * Fills a master path with obstacles as its segments come in. Its workers walk the path in order:
 * the waypoints of a safe path first, then obstacles in the lanes (near the ship), extra pickup
 * strands, powerups and crates on the waypoints, and pickups along the safe path. Lane trackers
 * keep what each lane holds so that the safe path stays clear. Distances are along this master
 * path; the start distance is where the path begins in the whole flight.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObstacleGenerator : MonoBehaviour
{
	public MasterPath path;

	private List<GeneratorConfig> confs = new List<GeneratorConfig>();
	private List<PathNode> waypoints = new List<PathNode>();
	private LaneTracker[] laneTrackers;
	private LaneTracker pickupTracker;
	private GeneratorWorker workers;
	private float startDistance;

	private void Awake()
	{
		confs = new List<GeneratorConfig>();
		waypoints = new List<PathNode>();
		pickupTracker = new LaneTracker();
		workers = new PickupWorker(new PowerupWorker(new SecondStrandWorker(new ObstacleWorker(new WaypointWorker()))));
		workers.Init(this);
	}

	private void Update()
	{
		if (confs.Count > 0)
		{
			workers.work(this);
		}
	}

	public void addConf(GeneratorConfig conf)
	{
		confs.Add(conf);
	}

	/// <summary>
	/// The config of the segment at that distance; past the last segment, the last one's.
	/// </summary>
	public GeneratorConfig getConfAt(float distance)
	{
		foreach (GeneratorConfig conf in confs)
		{
			if (conf.covers(distance))
			{
				return conf;
			}
		}
		return distance < 0f ? confs[0] : confs[confs.Count - 1];
	}

	public void setStartDistance(float distance)
	{
		startDistance = distance;
	}

	public float getStartDistance()
	{
		return startDistance;
	}

	public float getMaxDistance()
	{
		return confs.Count > 0 ? confs[confs.Count - 1].getEnd() : 0f;
	}

	public LaneTracker getLaneTracker(int lane)
	{
		if (laneTrackers == null)
		{
			laneTrackers = new LaneTracker[GameSceneController.find().getCurrentLayout().GetLaneCount()];
		}
		if (laneTrackers[lane] == null)
		{
			laneTrackers[lane] = new LaneTracker();
		}
		return laneTrackers[lane];
	}

	public LaneTracker getPickupTracker()
	{
		return pickupTracker;
	}

	/// <summary>
	/// Places the obstacle (from the pool when it is pooled) in the lane at that distance, facing
	/// along the path, turned with its segment and coloured for its zone. It belongs to its segment,
	/// which hands it back to the pool when it is unloaded.
	/// </summary>
	public void spawn(GeneratorConfig conf, Obstacle obstacle, float distance, int lane)
	{
		Vector3 offset = GameSceneController.find().getCurrentLayout().LanePosition(lane);
		place(conf, obstacle, distance, offset);
	}

	/// <summary>
	/// Score pickups every scoreSpacing from startDistance to endDistance, moving across from the
	/// start lane to the end lane. The stretch is then closed to other strands.
	/// </summary>
	public void spawnPickupStrand(GeneratorConfig conf, int startLane, int endLane, float startDistance, float endDistance)
	{
		ObstacleSet set = conf.getObstacleSet();
		LaneLayout layout = GameSceneController.find().getCurrentLayout();
		Vector3 from = layout.LanePosition(startLane);
		Vector3 to = layout.LanePosition(endLane);
		float length = endDistance - startDistance;
		for (float d = 0f; d <= length; d += Mathf.Max(set.scoreSpacing, 1f))
		{
			float t = length > 0f ? d / length : 0f;
			place(conf, GeneratorWorker.getWeighted(set.scorePickups), startDistance + d, Vector3.Lerp(from, to, t));
		}
		pickupTracker.occupy(LaneTracker.EntryType.Blocked, startDistance, endDistance, "strand");
	}

	public int getWaypointCount()
	{
		return waypoints.Count;
	}

	public PathNode getWaypoint(int index)
	{
		return waypoints[index];
	}

	public void addWaypoint(PathNode node)
	{
		waypoints.Add(node);
	}

	private void place(GeneratorConfig conf, Obstacle obstacle, float distance, Vector3 offset)
	{
		PooledObject pooled = obstacle.GetComponent<PooledObject>();
		GameObject go = pooled != null ? pooled.GetFromPool().gameObject : (Instantiate(obstacle) as Obstacle).gameObject;

		Spline spline = path.getPath();
		float param = spline.ConvertDistanceToNormalizedParameter(distance);
		Quaternion orientation = spline.GetOrientationOnSpline(param);
		go.transform.parent = conf.transform;
		go.transform.position = spline.GetPositionOnSpline(param) + orientation * offset;
		go.transform.rotation = Quaternion.AngleAxis(conf.getRotationAngle(), orientation * Vector3.forward) * orientation;
		go.BroadcastMessage("ChangeZone", conf.getBackdrop(), SendMessageOptions.DontRequireReceiver);
	}
}
