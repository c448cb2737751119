/*
 * A shot of the ship's weapon. It flies straight ahead at speed for its lifetime; the first
 * obstacle that can be broken (a Destructable: rocks, an enemy ship) within hitRadius of its way
 * takes its damage, and the shot goes back to the pool.
 */
using UnityEngine;

public class Projectile : MonoBehaviour
{
	public float damage;
	public float speed = 150f;
	public float lifetime = 1.5f;
	public float hitRadius = 1.5f;

	private float ttl;

	void Restart()
	{
		ttl = lifetime;
	}

	void Update()
	{
		Vector3 from = transform.position;
		Vector3 to = from + transform.rotation * Vector3.forward * (speed * Time.deltaTime);
		transform.position = to;
		ttl -= Time.deltaTime;

		foreach (Obstacle obstacle in Obstacle.getActive())
		{
			Destructable target = obstacle.GetComponent<Destructable>();
			if (target != null && target.getHealth() > 0f && distanceToWay(obstacle.transform.position, from, to) <= hitRadius)
			{
				target.doDamage(damage);
				ObjectPool.Destroy(gameObject);
				return;
			}
		}
		if (ttl <= 0f)
		{
			ObjectPool.Destroy(gameObject);
		}
	}

	// how far point lies from the stretch flown this frame
	private static float distanceToWay(Vector3 point, Vector3 from, Vector3 to)
	{
		Vector3 way = to - from;
		float along = way.sqrMagnitude > 0f ? Mathf.Clamp(Vector3.Dot(point - from, way) / way.sqrMagnitude, 0f, 1f) : 0f;
		return Vector3.Distance(point, from + way * along);
	}
}
