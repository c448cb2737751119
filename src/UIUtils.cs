using System;
using System.Collections.Generic;
using UnityEngine;

public static class UIUtils
{
	public static float getUIWidth() { throw new NotImplementedException(); }
	public static float fractionOf4x3() { throw new NotImplementedException(); }
	public static Vector3 ViewportToUISpace(Vector3 viewportPos) { throw new NotImplementedException(); }
	public static Vector2 NormalizeTouchPosition(Vector2 screenPos) { throw new NotImplementedException(); }
}
