/*
 * The prefabs that scripts make at run time without a reference of their own: the dialogs (ok,
 * impulse buy, rate us) and the powerup pickups. A powerup is active, and so placed on the path,
 * while the crew member it belongs to flies with the ship.
 */
using UnityEngine;
using System.Collections.Generic;

public class PrefabDefines : MonoBehaviour
{
	public static PrefabDefines instance;

	public OkDialog okDialog;
	public ImpulseBuyDialog impulseBuyDialog;
	public RateUsDialog rateUsDialog;
	public Obstacle[] powerups;

	void Awake()
	{
		instance = this;
	}

	public List<Obstacle> getActivePowerups()
	{
		List<Obstacle> active = new List<Obstacle>();
		foreach (Obstacle powerup in powerups)
		{
			Powerup p = Powerup.get(powerup.GetComponent<Pickup>().powerupId);
			if (CrewMember.get(p.requiredCrew).isActive())
			{
				active.Add(powerup);
			}
		}
		return active;
	}
}
