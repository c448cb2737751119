using System;
using System.Collections.Generic;
using UnityEngine;

public class Destructable : MonoBehaviour
{
	public float getHealth() { throw new NotImplementedException(); }
	public float getMaxHealth() { throw new NotImplementedException(); }
}
