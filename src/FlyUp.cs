/*
 * An icon (a star, a coin) that flies from start to end over flightTime seconds and is gone when
 * it arrives.
 */
using UnityEngine;

public class FlyUp : MonoBehaviour
{
	public Vector3 start;
	public Vector3 end;
	public float flightTime = 0.6f;

	private float elapsed;

	void Update()
	{
		elapsed += Time.deltaTime;
		transform.position = Vector3.Lerp(start, end, elapsed / flightTime);
		if (elapsed >= flightTime)
		{
			Destroy(gameObject);
		}
	}
}
