/*
 * A ship a mission chases. While it flies it is one of the enemies in the scene; the active enemy
 * is the one nearest ahead of the player, the one the player is chasing. As an Obstacle with a
 * Destructable beside it, shots break it, and when it escapes (EnemyEscapeAction) it leaves along
 * the escape path with its PathFollower, which takes it away at the path's end.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnemyShip : MonoBehaviour
{
	private static List<EnemyShip> flying = new List<EnemyShip>();

	public static EnemyShip activeEnemy
	{
		get
		{
			GameSceneController controller = GameSceneController.find();
			if (controller == null)
			{
				return null;
			}
			Transform player = controller.player.transform;
			EnemyShip nearest = null;
			float nearestDistance = float.MaxValue;
			foreach (EnemyShip enemy in flying)
			{
				Vector3 offset = enemy.transform.position - player.position;
				float distance = offset.magnitude;
				if (Vector3.Dot(offset, player.rotation * Vector3.forward) > 0f && distance < nearestDistance)
				{
					nearest = enemy;
					nearestDistance = distance;
				}
			}
			return nearest;
		}
	}

	void Start()
	{
		Restart();
	}

	void Restart()
	{
		if (!flying.Contains(this))
		{
			flying.Add(this);
		}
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
		flying.Remove(this);
	}
}
