/*
 * The flight camera, riding behind the ship. It slides across after the ship's lane (setMoveTarget)
 * and back to its place after the menu has moved it (teleportCamera). A camera action takes it
 * over for a time: Stay holds it where it is, MoveToPoint flies it to a point (or to the end of
 * the given path) at the action's speed.
 */
using UnityEngine;

public class GameCamera : MonoBehaviour
{
	public enum CameraMovement { Stay, MoveToPoint }
	public Camera theCamera;
	public float returnSpeed = 10f;

	private Vector3 home;
	private Vector3 laneOffset;
	private float moveSpeed;
	private CameraMovement action;
	private float actionTime;
	private float actionSpeed;
	private Vector3 actionPosition;
	private Vector3 actionTarget;

	private void Awake()
	{
		home = transform.localPosition;
	}

	private void Update()
	{
		if (actionTime > 0f)
		{
			actionTime -= Time.deltaTime;
			if (action == CameraMovement.MoveToPoint)
			{
				actionPosition = Vector3.MoveTowards(actionPosition, actionTarget, actionSpeed * Time.deltaTime);
			}
			transform.position = actionPosition;
			return;
		}
		float speed = Mathf.Max(moveSpeed, returnSpeed);
		transform.localPosition = Vector3.MoveTowards(transform.localPosition, home + laneOffset, speed * Time.deltaTime);
	}

	public void startAction(CameraMovement type, float time, Spline path, float pathSpeed)
	{
		startPointAction(type, time, path != null ? path.GetPositionOnSpline(1f) : transform.position, pathSpeed);
	}

	public void startPointAction(CameraMovement type, float time, Vector3 point, float pathSpeed)
	{
		action = type;
		actionTime = time;
		actionSpeed = pathSpeed;
		actionPosition = transform.position;
		actionTarget = point;
	}

	public void teleportCamera(Vector3 position)
	{
		transform.position = position;
	}

	public void setMoveTarget(Vector3 target, Vector3 current, float speed)
	{
		laneOffset = new Vector3(target.x, target.y, 0f);
		moveSpeed = speed;
	}
}
