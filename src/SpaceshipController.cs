using System;
using System.Collections.Generic;
using UnityEngine;

public class SpaceshipController : MonoBehaviour
{
	public void doCargoPickup(Cargo cargo) { }
	public void removeCargo(Transform cargoTransform) { }
	public void doDamage(Obstacle source) { }
}
