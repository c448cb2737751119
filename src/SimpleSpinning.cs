/*
 * Spins the object about its local axes at per-axis rates randomised in Restart, which also
 * applies a random starting rotation. With checkDistance set, it spins only within
 * spinWhenCloserThan of PlayerController.lastRecordedLocation. OnPickup keeps it spinning or stops
 * it and resets the rotation, depending on spinOnPickup.
 */
using UnityEngine;
public class SimpleSpinning : MonoBehaviour
{
	public float xRotationSpeed;

	public float xRotationSpeedVariance;

	public float xRotationStartVariance;

	public float yRotationSpeed;

	public float yRotationSpeedVariance;

	public float yRotationStartVariance;

	public float zRotationSpeed;

	public float zRotationSpeedVariance;

	public float zRotationStartVariance;

	public float spinWhenCloserThan = 50f;

	public bool spinOnPickup = true;

	public bool checkDistance = true;

	private float actualXRot;

	private float actualYRot;

	private float actualZRot;

	/// <summary>
	/// Cached in Restart; Update depends on Start having run Restart first.
	/// </summary>
	private Transform myTransform;

	private bool isSpinning;

	private void Start()
	{
		this.Restart();
	}

	private void Update()
	{
		// The distance test applies only when checkDistance is set.
		if (this.isSpinning && (!this.checkDistance || Vector3.Distance(this.myTransform.position, PlayerController.lastRecordedLocation) < this.spinWhenCloserThan))
		{
			// Rates are in degrees per second, scaled by frame time.
			this.myTransform.Rotate(this.actualXRot * Time.deltaTime, this.actualYRot * Time.deltaTime, this.actualZRot * Time.deltaTime, Space.Self);
		}
	}

	private void Restart()
	{
		this.isSpinning = true;
		this.myTransform = base.transform;
		// For example, speed 90 with variance 30 gives a rate between 60 and 120 degrees per
		// second.
		this.actualXRot = this.xRotationSpeed + Random.Range(-this.xRotationSpeedVariance, this.xRotationSpeedVariance);
		this.actualYRot = this.yRotationSpeed + Random.Range(-this.yRotationSpeedVariance, this.yRotationSpeedVariance);
		this.actualZRot = this.zRotationSpeed + Random.Range(-this.zRotationSpeedVariance, this.zRotationSpeedVariance);
		float x = Random.Range(-this.xRotationStartVariance, this.xRotationStartVariance);
		float y = Random.Range(-this.yRotationStartVariance, this.yRotationStartVariance);
		float z = Random.Range(-this.zRotationStartVariance, this.zRotationStartVariance);
		// Rotate is relative, so each Restart adds another random offset on top of the current
		// rotation.
		base.transform.Rotate(x, y, z, Space.Self);
	}

	private void OnPickup()
	{
		this.isSpinning = this.spinOnPickup;
		if (!this.isSpinning)
		{
			// Identity also removes the random start offset.
			this.myTransform.localRotation = Quaternion.identity;
		}
	}
}
