/*
 * Destroys its GameObject after a lifetime of 5 seconds, or after the attached particle system's
 * duration when there is one.
 */
using UnityEngine;

public class Effect : MonoBehaviour
{
	float ttl = 5.0f;

	private void Start()
	{
		if (particleSystem)
		{
			ttl = particleSystem.duration;
		}
	}

	private void Update()
	{
		ttl -= Time.deltaTime;
		if (ttl < 0f)
		{
			Destroy(gameObject);
		}
	}
}
