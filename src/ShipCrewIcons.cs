using System;
using System.Collections.Generic;
using UnityEngine;

public class ShipCrewIcons : MonoBehaviour
{
	public void ChangeShip(string shipId) { }
}
