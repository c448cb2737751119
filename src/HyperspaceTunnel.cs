/*
 * Stretches the tunnel along z, toward stretchLength while the static inHyperspace flag is set and
 * toward normalLength otherwise, at stretchSpeed units per second. The x and y scales stay at 1.
 */
using UnityEngine;

public class HyperspaceTunnel : MonoBehaviour 
{
	public float stretchLength = 1.5f;
	public float normalLength = 1.0f;
	public float stretchSpeed = 10;
    public static bool inHyperspace = false;
	float currentStretch = 0;

	void Start () 
	{
		inHyperspace = false;
		// The tunnel stays at zero scale until the first Update, and Start also resets the shared
		// flag.
		transform.localScale = Vector3.zero;
	}

	void Update () 
	{
		float tgt = inHyperspace? stretchLength: normalLength;
		// For example, at stretchSpeed 10 and 60 fps, going from 1.0 to 1.5 takes 3 frames.
		currentStretch = Mathf.MoveTowards(currentStretch, tgt, stretchSpeed*Time.deltaTime);
		transform.localScale = Vector3.up + Vector3.right + Vector3.forward*currentStretch;
	}
}
