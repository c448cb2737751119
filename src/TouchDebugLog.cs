/*
 * A debug label that shows what the touch controls last saw and where the player's HUD marker is.
 */
using UnityEngine;

public class TouchDebugLog : MonoBehaviour
{
	public static string moveText = string.Empty;
	public UILabel text;

	private void Update()
	{
		text.text = TouchControls.debugString + "\n" + moveText;
	}
}
