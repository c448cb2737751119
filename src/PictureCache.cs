/*
 * Profile pictures by address, each loaded once and kept. A picture from the web is not
 * downloaded here: it gets a blank placeholder texture. Any other address is a texture in the
 * game's resources (the computer players' portraits).
 */
using System.Collections.Generic;
using UnityEngine;

public static class PictureCache
{
	private static Dictionary<string, Texture> pictures = new Dictionary<string, Texture>();

	public static void load(string url, int width, int height)
	{
		if (!pictures.ContainsKey(url))
		{
			pictures[url] = url.StartsWith("http") ? new Texture() : Resources.Load(url, typeof(Texture)) as Texture;
		}
	}

	public static Texture getPicture(string url)
	{
		Texture picture;
		pictures.TryGetValue(url, out picture);
		return picture;
	}
}
