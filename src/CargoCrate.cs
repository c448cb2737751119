using System;
using System.Collections.Generic;
using UnityEngine;

public class CargoCrate : MonoBehaviour
{
	public int priority;
	public AudioClip pickupSound;
	public AudioClip sellSound;
	public CargoSellEffect sellEffect;
	public int getValue() { throw new NotImplementedException(); }
	public void awardPlayer() { }
	public void setLayer(string layerName) { }
}
