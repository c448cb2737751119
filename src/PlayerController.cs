using System;
using System.Collections.Generic;
using UnityEngine;

public class PlayerController : MonoBehaviour
{
	public static Vector3 lastRecordedLocation;
	public GameCamera gameCamera;
	public SpaceshipController spaceship;
	public PathFollower pathFollower;
	public TouchControls controls;
	public Weapon weapon;
	public SpaceshipMovement movement;
	public Afterburner afterburner;
	public LaneLayout getLanes() { throw new NotImplementedException(); }
}
