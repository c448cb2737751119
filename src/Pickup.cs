/*
 * Pays out score, coins and an optional timed powerup when OnPickup arrives, then returns itself
 * and any attached magnet effect to the ObjectPool. The collected flag makes a repeated OnPickup
 * do nothing until Restart resets it.
 */
using UnityEngine;
public class Pickup : MonoBehaviour
{
	public int scoreValue;

	public int coinValue = 1;

	public bool canMagnet = true;

	public string powerupId;

	public AudioClip pickupSound;

	private PooledObject magnetEffect;

	private bool collected;

	private void OnPickup()
	{
		if (!this.collected)
		{
			this.collected = true;
			GameState.addScore(this.scoreValue);
			GameState.addCoins(this.coinValue);
			// An empty powerupId means no powerup; the duration comes from the powerup for the
			// current player and is used for both the powerup and its bonus.
			if (this.powerupId.Length > 0)
			{
				Powerup powerup = Powerup.get(this.powerupId);
				float playerDuration = powerup.getPlayerDuration(Player.getCurrent());
				Transmission.fromCrew(powerup.requiredCrew, "use_powerup");
				GameState.startPowerup(this.powerupId, playerDuration);
				GameState.startBonus(powerup.type, playerDuration);
			}
			if (this.magnetEffect != null)
			{
				ObjectPool.Destroy(this.magnetEffect.gameObject, 0f);
				this.magnetEffect = null;
			}
			ObjectPool.Destroy(base.gameObject, 0f);
		}
	}

	private void Restart()
	{
		this.collected = false;
		// Releases a magnet effect left attached from an earlier use.
		if (this.magnetEffect != null)
		{
			ObjectPool.Destroy(this.magnetEffect.gameObject, 0f);
		}
		this.magnetEffect = null;
	}

	public void startMagneting(PooledObject effect)
	{
		// Parents the effect at the pickup's origin so it moves with the pickup; OnPickup or
		// Restart releases it to the pool.
		this.magnetEffect = effect;
		this.magnetEffect.transform.parent = base.transform;
		this.magnetEffect.transform.localPosition = Vector3.zero;
	}
}
