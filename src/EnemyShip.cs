using System;
using System.Collections.Generic;
using UnityEngine;

public class EnemyShip : MonoBehaviour
{
	public static EnemyShip activeEnemy;
	public void finishEscape(Spline escapePath) { }
}
