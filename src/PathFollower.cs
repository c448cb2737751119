/*
 * Moves its GameObject along a Spline by adding speed times frame time to a travelled distance
 * each frame, taking speed from the Accelerator when one is set. The distance becomes a clamped
 * 0–1 parameter that sets position and rotation, and may be forwarded to a MasterPath. At the end
 * it sends PathComplete and returns the object to the ObjectPool unless noCleanup is set.
 */
using UnityEngine;
public class PathFollower : MonoBehaviour, ITriggerable
{
	public Spline path;

	public bool notifyPath;

	public MasterPath masterPath;

	/// <summary>
	/// World distance along the spline; it is the true progress state, and rewind can lower it.
	/// </summary>
	private float distanceCovered;

	private float completionAmount;

	public bool noCleanup;

	public Accelerator accelerator;

	public float speed = 6f;

	public bool moving = true;

	private void Start()
	{
	}

	private void Update()
	{
		if (this.moving && this.path != null)
		{
			if (this.accelerator != null)
			{
				this.speed = this.accelerator.getSpeed();
			}
			this.distanceCovered += Time.deltaTime * this.speed;
			float param = this.path.ConvertDistanceToNormalizedParameter(this.distanceCovered);
			// Keeps the object on the spline when distance overshoots the end or goes below zero
			// after rewind.
			param = Mathf.Clamp(param, 0f, 1f);
			this.completionAmount = param;
			base.transform.position = this.path.GetPositionOnSpline(this.completionAmount);
			base.transform.rotation = this.path.GetOrientationOnSpline(this.completionAmount);
			if (this.notifyPath && this.masterPath != null)
			{
				// Passes the raw distance, not the clamped fraction.
				this.masterPath.setCompletion(this.distanceCovered);
			}
			// While the object stays at the end with noCleanup set, this holds every frame and
			// PathComplete is sent each time.
			if (this.completionAmount >= 1f)
			{
				base.SendMessage("PathComplete", SendMessageOptions.DontRequireReceiver);
				if (!this.noCleanup)
				{
					ObjectPool.Destroy(base.gameObject, 0f);
				}
			}
		}
	}

	private bool isComplete()
	{
		// With negative speed, completion means reaching the start (parameter <= 0); otherwise it
		// means reaching the end.
		return this.path != null && ((this.speed >= 0f) ? (this.path.ConvertDistanceToNormalizedParameter(this.distanceCovered) >= 1f) : (this.path.ConvertDistanceToNormalizedParameter(this.distanceCovered) <= 0f));
	}

	public void setPath(Spline newPath)
	{
		// Starts the new spline from its beginning.
		this.distanceCovered = 0f;
		this.completionAmount = 0f;
		this.path = newPath;
	}

	public void snapToPath(Spline newPath)
	{
		this.path = newPath;
		// Finds the parameter nearest the current position, then converts it to distance so Update
		// continues from that point.
		this.completionAmount = this.path.GetClosestPointParam(base.transform.position, 5, 0f, 1f, 0.01f);
		this.distanceCovered = this.path.ConvertNormalizedParameterToDistance(this.completionAmount);
	}

	public void Trigger()
	{
		this.moving = true;
	}

	public bool isMoving()
	{
		return this.moving && !this.isComplete();
	}

	public float getCompletionAmount()
	{
		return this.completionAmount;
	}

	public float getDistance()
	{
		return this.distanceCovered;
	}

	public float rewind(float amt)
	{
		// Returns the new distance; the next Update clamps a negative result to the start.
		return this.distanceCovered -= amt;
	}
}
