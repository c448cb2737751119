using System;
using System.Collections.Generic;
using UnityEngine;

public class Obstacle : MonoBehaviour
{
	public float leadBuffer;
	public float tailBuffer;
}
