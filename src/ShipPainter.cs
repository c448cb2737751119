using System;
using System.Collections.Generic;
using UnityEngine;

public static class ShipPainter
{
	public static void paintPrimary(Player player, Spaceship ship, GameObject model) { }
	public static void paintSecondary(Player player, Spaceship ship, GameObject model) { }
	public static Color getPrimaryColor(Player player, Spaceship ship) { throw new NotImplementedException(); }
	public static Color getSecondaryColor(Player player, Spaceship ship) { throw new NotImplementedException(); }
}
