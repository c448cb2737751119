using System;
using System.Collections.Generic;
using UnityEngine;

public class ShipCarousel : MonoBehaviour
{
	public GameObject currentShipModel() { throw new NotImplementedException(); }
}
