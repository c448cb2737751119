/*
 * Anything the generator places on the path: rocks, pickups, powerups, crates, mines. It keeps the
 * path clear for leadBuffer before it and tailBuffer after it, is drawn by its weight among the
 * others of its set, and is listed while it is in the scene so that shots can find what they
 * hit.
 */
using UnityEngine;
using System.Collections.Generic;

public class Obstacle : MonoBehaviour
{
	public float leadBuffer = 2f;
	public float tailBuffer = 2f;
	public float weight = 1f;

	private static List<Obstacle> present = new List<Obstacle>();

	private void Awake()
	{
		present.Add(this);
	}

	private void OnDestroy()
	{
		present.Remove(this);
	}

	/// <summary>
	/// The obstacles in the scene that are active.
	/// </summary>
	public static List<Obstacle> getActive()
	{
		present.RemoveAll(o => !o);
		return present.FindAll(o => o.gameObject.activeInHierarchy);
	}
}
