/*
 * Mine that arms on Trigger, counts armTime seconds down, then explodes. The explosion damages the
 * player's spaceship if it is within range, plays a sound, places a pooled explosion here, sends
 * OnExplode and returns the mine to the pool.
 */
using UnityEngine;
public class ProxyMine : MonoBehaviour
{
	public Effect explosion;

	public AudioClip armSound;

	public AudioClip explodeSound;

	public float damage = 1f;

	public float range = 6f;

	public float armTime = 2f;

	private bool armed;

	private float ttl;

	private void Start()
	{
	}

	private void Restart()
	{
		// Reset for reuse from the pool; the countdown restarts at armTime.
		this.armed = false;
		this.ttl = this.armTime;
	}

	private void Update()
	{
		if (this.armed)
		{
			this.ttl -= Time.deltaTime;
			if (this.ttl <= 0f)
			{
				this.detonate();
			}
		}
	}

	private void Trigger()
	{
		// The broadcast to children happens on every Trigger, but the arm sound plays only on the
		// first.
		BroadcastMessage("ArmMine", SendMessageOptions.DontRequireReceiver);
		if (!this.armed)
		{
			this.armed = true;
			GameAudio.playEffect(this.armSound);
		}
	}

	private void detonate()
	{
		SpaceshipController spaceship = GameSceneController.find().player.spaceship;
		// Straight-line distance, 6 units by default; this object's Obstacle component is passed
		// as the damage source.
		if (Vector3.Distance(base.transform.position, spaceship.transform.position) <= this.range)
		{
			spaceship.doDamage(base.GetComponent<Obstacle>());
		}
		GameAudio.playEffect(this.explodeSound);
		PooledObject fromPool = this.explosion.GetComponent<PooledObject>().GetFromPool();
		fromPool.transform.position = base.transform.position;
		base.SendMessage("OnExplode", SendMessageOptions.DontRequireReceiver);
		ObjectPool.Destroy(base.gameObject, 0f);
	}
}
