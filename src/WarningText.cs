/*
 * The warning line of the flight HUD (low energy, cargo hold full). showMessage puts the text on
 * its label, which shows for displayTime seconds and then hides again.
 */
using UnityEngine;

public class WarningText : MonoBehaviour
{
	public float displayTime = 2f;

	private static WarningText instance;
	private UILabel text;
	private float timeLeft;

	void Awake()
	{
		instance = this;
		text = GetComponent<UILabel>();
		text.enabled = false;
	}

	void Update()
	{
		timeLeft -= Time.deltaTime;
		text.enabled = timeLeft > 0f;
	}

	public static void showMessage(string msg)
	{
		if (instance)
		{
			instance.text.text = msg;
			instance.text.enabled = true;
			instance.timeLeft = instance.displayTime;
		}
	}
}
