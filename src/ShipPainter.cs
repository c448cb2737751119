/*
 * Paints a ship model in the player's colours for that ship: the primary colour on the first
 * material of each of its renderers, the secondary colour on the second.
 */
using UnityEngine;

public static class ShipPainter
{
	public static void paintPrimary(Player player, Spaceship ship, GameObject model)
	{
		paint(model, 0, getPrimaryColor(player, ship));
	}

	public static void paintSecondary(Player player, Spaceship ship, GameObject model)
	{
		paint(model, 1, getSecondaryColor(player, ship));
	}

	public static Color getPrimaryColor(Player player, Spaceship ship)
	{
		return ship.getPlayerPrimaryColor(player);
	}

	public static Color getSecondaryColor(Player player, Spaceship ship)
	{
		return ship.getPlayerSecondaryColor(player);
	}

	private static void paint(GameObject model, int materialIndex, Color color)
	{
		foreach (Renderer r in model.GetComponentsInChildren<Renderer>())
		{
			Material[] materials = r.materials;
			if (materialIndex < materials.Length)
			{
				materials[materialIndex].color = color;
			}
		}
	}
}
