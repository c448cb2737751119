/// <summary>
/// One waypoint of the safe route: its distance, lane, and whether something occupies it.
/// </summary>
public class PathNode {
	public float distance;
	public int lane;
	public bool occupied;

}
