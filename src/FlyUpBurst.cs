/*
 * A stream of FlyUp icons from start to end: doBurst sends one icon per unit of the amount, at
 * most maxCount of them, interval seconds apart.
 */
using UnityEngine;

public class FlyUpBurst : MonoBehaviour
{
	public Vector3 start;
	public Vector3 end;
	public FlyUp flyUp;
	public int maxCount = 10;
	public float interval = 0.1f;

	private int pending;
	private float wait;

	void Update()
	{
		wait -= Time.deltaTime;
		if (pending > 0 && wait <= 0f)
		{
			FlyUp icon = Instantiate(flyUp) as FlyUp;
			icon.transform.parent = transform;
			icon.start = start;
			icon.end = end;
			pending--;
			wait = interval;
		}
	}

	public void doBurst(int amount)
	{
		pending = Mathf.Clamp(pending + amount, 0, maxCount);
	}
}
