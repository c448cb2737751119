using System;
using System.Collections.Generic;
using UnityEngine;

public class GameCamera : MonoBehaviour
{
	public enum CameraMovement { Stay, MoveToPoint }
	public Camera theCamera;
	public void startAction(CameraMovement type, float time, Spline path, float pathSpeed) { }
	public void startPointAction(CameraMovement type, float time, Vector3 point, float pathSpeed) { }
	public void teleportCamera(Vector3 position) { }
	public void setMoveTarget(Vector3 target, Vector3 current, float speed) { }
}
