using System;
using System.Collections.Generic;
using UnityEngine;

public class FlyUp : MonoBehaviour
{
	public Vector3 start;
	public Vector3 end;
}
