/*
 * The player's ship. The physics tells it of each obstacle its collider begins to touch
 * (OnTriggerEnter): pickups are picked up (OnPickup), triggers fire themselves, and anything else
 * hits the ship. A hit costs one health, spins the ship (OnCollide) and shakes the camera. It also
 * takes cargo into the hold and sends it back onto the path.
 */
using UnityEngine;

public class SpaceshipController : MonoBehaviour
{
	public float shakeTime = 0.4f;

	private void OnTriggerEnter(Collider other)
	{
		Obstacle obstacle = other.GetComponent<Obstacle>();
		if (obstacle == null || GameState.preflight || !GameState.alive)
		{
			return;
		}
		if (obstacle.GetComponent<Pickup>() != null)
		{
			obstacle.SendMessage("OnPickup", SendMessageOptions.DontRequireReceiver);
		}
		else if (obstacle.GetComponent<ActionTrigger>() == null)
		{
			doDamage(obstacle);
		}
	}

	/// <summary>
	/// Takes the crate into the hold: the one on the path itself, or a new one when cargo is a
	/// prefab.
	/// </summary>
	public void doCargoPickup(Cargo cargo)
	{
		CargoCrate crate = cargo.GetComponent<CargoCrate>();
		if (!crate.gameObject.activeInHierarchy)
		{
			crate = Instantiate(crate) as CargoCrate;
		}
		CargoHolder.add(crate);
	}

	/// <summary>
	/// Sends the crate last taken into the hold back onto the path, where the cargo transform
	/// stands, to be picked up again.
	/// </summary>
	public void removeCargo(Transform cargoTransform)
	{
		CargoCrate crate = CargoHolder.remove();
		if (crate == null)
		{
			return;
		}
		crate.transform.parent = cargoTransform.parent;
		crate.transform.position = cargoTransform.position;
		crate.transform.rotation = cargoTransform.rotation;
		crate.setLayer("Default");
		crate.BroadcastMessage("Restart", SendMessageOptions.DontRequireReceiver);
	}

	public void doDamage(Obstacle source)
	{
		if (!GameState.alive)
		{
			return;
		}
		GameState.health = Mathf.Max(0f, GameState.health - 1f);
		Debug.Log("Ship hit by " + (source != null ? source.name : "a blast") + ", health " + GameState.health);
		SendMessage("OnCollide", SendMessageOptions.DontRequireReceiver);
		Shake shake = GameSceneController.find().player.gameCamera.theCamera.GetComponent<Shake>();
		if (shake != null)
		{
			shake.doShake(shakeTime);
		}
	}
}
