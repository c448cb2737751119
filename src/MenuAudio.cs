/*
 * The menu's sounds: a menu scene holds one MenuAudio, whose clips it hands to the buttons that
 * play them through the static fields.
 */
using UnityEngine;

public class MenuAudio : MonoBehaviour
{
	public static AudioClip navigationButton;

	public AudioClip navigation;

	void Awake()
	{
		navigationButton = navigation;
	}
}
