/*
 * Holds a powerup model cloned from the shared prefab list and slides it sideways by the followed
 * transform's world x position.
 */
using UnityEngine;

public class PowerupHolder : MonoBehaviour 
{
	public Transform followTarget;
	private Vector3 origin;
    private Vector3 targetOrigin;
    public float followAmount = 8000.25f;

	void Start () 
	{
		origin = transform.localPosition;
        targetOrigin = followTarget.position;
    }
	
	void Update () 
	{
        // -Vector3.left is +x, so the offset is followAmount times the target's x. For example,
        // followAmount 2 and x 0.5 place it one unit right of origin.
        transform.localPosition = origin + followAmount*-Vector3.left*followTarget.position.x;
	}
	
	public void loadPowerup(string powerupId)
	{
		// Nothing loads when PrefabDefines has no instance.
		if (PrefabDefines.instance != null)
		{
			Obstacle prefab = null;
			// The first prefab whose Pickup matches powerupId is used. If none matches, nothing is
			// added, and each successful call adds another clone.
			foreach (Obstacle obj in PrefabDefines.instance.powerups)
			{
				Pickup objPickup = obj.GetComponent<Pickup>();
				if (objPickup.powerupId == powerupId)
				{
					prefab = obj;
					break;
				}
			}

			if (prefab != null)
			{
				Obstacle newObj = Instantiate(prefab) as Obstacle;
				newObj.transform.parent = transform;
				newObj.transform.localPosition = Vector3.zero;
				newObj.transform.localScale = Vector3.one;
			}
		}
	}
}
