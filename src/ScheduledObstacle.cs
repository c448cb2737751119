/*
 * Base for obstacles that say whether their nth spawn is allowed and compute the next spawn value
 * from that count and a distance.
 */
using UnityEngine;
public abstract class ScheduledObstacle : MonoBehaviour
{
	public abstract bool canSpawn(int number);

	public abstract float getNextSpawn(int number, float distance);
}
