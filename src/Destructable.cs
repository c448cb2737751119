/*
 * An obstacle that shots can break: it has health, shows a health bar once hit, and when its
 * health runs out it lets the bar go, sends OnExplode and goes back to the pool (or is destroyed).
 */
using UnityEngine;

public class Destructable : MonoBehaviour
{
	public float maxHealth = 2f;
	public DestructableHealthBar healthBar;

	private float health;
	private DestructableHealthBar bar;

	private void Awake()
	{
		health = maxHealth;
	}

	private void Restart()
	{
		health = maxHealth;
		bar = null;
	}

	public float getHealth()
	{
		return health;
	}

	public float getMaxHealth()
	{
		return maxHealth;
	}

	public void doDamage(float amount)
	{
		if (health <= 0f)
		{
			return;
		}
		health = Mathf.Max(0f, health - amount);
		if (bar == null && healthBar != null)
		{
			PooledObject pooled = healthBar.GetComponent<PooledObject>();
			bar = (pooled != null ? pooled.GetFromPool().GetComponent<DestructableHealthBar>() : Instantiate(healthBar) as DestructableHealthBar);
			bar.SetTarget(this);
		}
		if (health <= 0f)
		{
			if (bar != null)
			{
				bar.SendMessage("Relinquish", SendMessageOptions.DontRequireReceiver);
			}
			SendMessage("OnExplode", SendMessageOptions.DontRequireReceiver);
			ObjectPool.Destroy(gameObject);
		}
	}
}
