/*
 * The ship a mission chases. While it flies it is the active enemy; as an Obstacle with a
 * Destructable beside it, shots break it, and when it escapes (EnemyEscapeAction) it leaves along
 * the escape path with its PathFollower, which takes it away at the path's end.
 */
using UnityEngine;

public class EnemyShip : MonoBehaviour
{
	public static EnemyShip activeEnemy;

	void Start()
	{
		Restart();
	}

	void Restart()
	{
		activeEnemy = this;
	}

	void OnExplode()
	{
		leave();
	}

	void OnDestroy()
	{
		leave();
	}

	public void finishEscape(Spline escapePath)
	{
		leave();
		PathFollower follower = GetComponent<PathFollower>();
		follower.setPath(escapePath);
		follower.moving = true;
	}

	private void leave()
	{
		if (activeEnemy == this)
		{
			activeEnemy = null;
		}
	}
}
