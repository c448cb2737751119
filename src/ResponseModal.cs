/*
 * The waiting screen shown while the store answers a purchase: startWaiting shows its content over
 * the menu and endWaiting hides it again. A modal that comes into a scene shows the current state.
 */
using UnityEngine;

public class ResponseModal : MonoBehaviour
{
	private static ResponseModal instance;
	private static bool waiting = false;

	public GameObject content;

	void Awake()
	{
		instance = this;
		show();
	}

	void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}

	public static void startWaiting()
	{
		waiting = true;
		show();
	}

	public static void endWaiting()
	{
		waiting = false;
		show();
	}

	private static void show()
	{
		if (instance != null)
		{
			instance.content.SetActive(waiting);
		}
	}
}
