/*
 * A part of the flight HUD that scripted events can hide and show again (ToggleHUDAction):
 * setToggle turns every element that carries the toggle's name on or off.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToggledHUDElement : MonoBehaviour
{
	public string toggleName;

	private static List<ToggledHUDElement> elements = new List<ToggledHUDElement>();

	void Awake()
	{
		elements.Add(this);
	}

	void OnDestroy()
	{
		elements.Remove(this);
	}

	public static void setToggle(string toggleName, bool enabled)
	{
		elements.RemoveAll(e => !e);
		foreach (ToggledHUDElement element in elements)
		{
			if (element.toggleName == toggleName)
			{
				element.gameObject.SetActive(enabled);
			}
		}
	}
}
