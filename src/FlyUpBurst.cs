using System;
using System.Collections.Generic;
using UnityEngine;

public class FlyUpBurst : MonoBehaviour
{
	public Vector3 start;
	public Vector3 end;
	public void doBurst(int amount) { }
}
