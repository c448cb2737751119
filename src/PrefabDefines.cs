using System;
using System.Collections.Generic;
using UnityEngine;

public class PrefabDefines : MonoBehaviour
{
	public static PrefabDefines instance;
	public OkDialog okDialog;
	public ImpulseBuyDialog impulseBuyDialog;
	public RateUsDialog rateUsDialog;
	public Obstacle[] powerups;
	public List<Obstacle> getActivePowerups() { throw new NotImplementedException(); }
}
