using System;
using System.Collections.Generic;
using UnityEngine;

public static class PictureCache
{
	public static void load(string url, int width, int height) { }
	public static Texture getPicture(string url) { throw new NotImplementedException(); }
}
