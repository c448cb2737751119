using System;
using System.Collections.Generic;
using UnityEngine;

public class Afterburner : MonoBehaviour
{
	public void enableBoost(bool enabled, float speedBoost) { }
}
