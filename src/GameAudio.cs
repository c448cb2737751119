/*
 * Plays the game's sound effects. Each clip gets an AudioSource of its own on a "GameAudio" object
 * that lasts through scene loads, so that the same effect restarts rather than piles up. Nothing
 * plays while effects are muted (GlobalState.audioEnabled off) or when the clip is missing.
 */
using UnityEngine;
using System.Collections.Generic;

public static class GameAudio
{
	private static GameObject holder;
	private static Dictionary<AudioClip, AudioSource> sources = new Dictionary<AudioClip, AudioSource>();

	public static void playEffect(AudioClip clip)
	{
		if (clip == null || !GlobalState.audioEnabled)
		{
			return;
		}
		if (!holder)
		{
			holder = new GameObject("GameAudio");
			Object.DontDestroyOnLoad(holder);
			sources.Clear();
		}
		AudioSource source;
		if (!sources.TryGetValue(clip, out source))
		{
			GameObject effect = new GameObject(clip.name);
			effect.transform.parent = holder.transform;
			source = effect.AddComponent<AudioSource>();
			sources[clip] = source;
		}
		source.Stop();
		source.Play();
	}
}
