using System;
using System.Collections.Generic;
using UnityEngine;

public class ObjectPool : MonoBehaviour
{
	public static ObjectPool getInstance() { throw new NotImplementedException(); }
	public PooledObject Get(PooledObject prefab) { throw new NotImplementedException(); }
	public void Relinquish(PooledObject obj) { }
	public static new void Destroy(UnityEngine.Object obj) { }
	public static new void Destroy(UnityEngine.Object obj, float delay) { }
}
