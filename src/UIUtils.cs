/*
 * Sizes and positions in the units of the NGUI root: the UI is manualHeight units high (the
 * screen's height in pixels when there is no root), as wide as the screen's aspect makes it, with
 * its origin in the middle of the screen.
 */
using UnityEngine;

public static class UIUtils
{
	private static float getUIHeight()
	{
		UIRoot root = Object.FindObjectOfType<UIRoot>();
		return root != null ? root.manualHeight : Screen.height;
	}

	public static float getUIWidth()
	{
		return getUIHeight() * Screen.width / Screen.height;
	}

	/// <summary>
	/// The screen's aspect over the 3:4 one that layouts are made for; below 1 on narrower screens.
	/// </summary>
	public static float fractionOf4x3()
	{
		return ((float)Screen.width / Screen.height) / (3f / 4f);
	}

	public static Vector3 ViewportToUISpace(Vector3 viewportPos)
	{
		return new Vector3((viewportPos.x - 0.5f) * getUIWidth(), (viewportPos.y - 0.5f) * getUIHeight(), 0f);
	}

	/// <summary>
	/// A touch in pixels, in UI units, so that swipe lengths do not depend on the screen's size.
	/// </summary>
	public static Vector2 NormalizeTouchPosition(Vector2 screenPos)
	{
		float scale = getUIHeight() / Screen.height;
		return new Vector2(screenPos.x * scale, screenPos.y * scale);
	}
}
