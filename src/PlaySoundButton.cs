/*
 * Plays the assigned clip through the shared game audio on click.
 */
using UnityEngine;

public class PlaySoundButton : MonoBehaviour
{
	public AudioClip sound = null;

	void OnClick()
	{
		GameAudio.playEffect(sound);
	}
}
