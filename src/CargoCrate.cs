/*
 * A crate of cargo: picked up on the path (PickupCargoAction) it goes into the hold, where a crate
 * of a higher priority may take the place of a lower one, and when the hold is delivered it sells
 * for its value in credits.
 */
using UnityEngine;

public class CargoCrate : Cargo
{
	public int value = 100;
	public int priority;
	public AudioClip pickupSound;
	public AudioClip sellSound;
	public CargoSellEffect sellEffect;

	public int getValue()
	{
		return value;
	}

	public void awardPlayer()
	{
		Economy.addCredits(Player.getCurrent(), getValue(), "cargo", name);
	}

	/// <summary>
	/// Moves the crate and all its parts to the named layer, as the hold's crates are drawn by the
	/// HUD camera.
	/// </summary>
	public void setLayer(string layerName)
	{
		int layer = LayerMask.NameToLayer(layerName);
		foreach (Transform part in GetComponentsInChildren<Transform>())
		{
			part.gameObject.layer = layer;
		}
	}
}
