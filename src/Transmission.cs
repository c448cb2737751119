/*
 * The radio chatter of a flight: lines from the crew (a powerup used, a scripted remark), from the
 * characters met along the way, and from the teller of the mission's story. Lines are taken from
 * Dialog under the speaker's id (a mission's under "mission_" plus its story id, told by the
 * story's character) and shown one after another, each for DISPLAY_TIME seconds. The crew bar on
 * the HUD shows the current line beside the portrait of the crew member who speaks it.
 */
using UnityEngine;
using System.Collections.Generic;

public static class Transmission
{
	const float DISPLAY_TIME = 3f;

	private static Queue<string[]> waiting = new Queue<string[]>();
	private static string speaker = string.Empty;
	private static string message = string.Empty;
	private static float shownUntil;

	public static void characterDialog(string characterId, string dialogKey)
	{
		send(characterId, Dialog.d(characterId, dialogKey));
	}

	public static void fromCrew(string crewId, string dialogKey)
	{
		send(crewId, Dialog.d(crewId, dialogKey));
	}

	/// <summary>
	/// A line of the mission's story, spoken by its character; a mission told without a story has
	/// nothing to say.
	/// </summary>
	public static void missionDialog(string missionId, string story, Dialog.MissionDialog dialog)
	{
		if (story != null && story.Length > 0)
		{
			send(MissionStory.get(story).character, Dialog.d("mission_" + story, dialog.ToString()));
		}
	}

	/// <summary>
	/// The id of who speaks the line on the air now, or an empty string when the radio is quiet.
	/// </summary>
	public static string getCurrentSpeaker()
	{
		advance();
		return speaker;
	}

	public static string getCurrentMessage()
	{
		advance();
		return message;
	}

	private static void send(string from, string line)
	{
		waiting.Enqueue(new string[] { from, line });
		advance();
	}

	// moves on to the next line once the one on the air has been shown long enough
	private static void advance()
	{
		if (Time.time >= shownUntil)
		{
			speaker = string.Empty;
			message = string.Empty;
			if (waiting.Count > 0)
			{
				string[] next = waiting.Dequeue();
				speaker = next[0];
				message = next[1];
				shownUntil = Time.time + DISPLAY_TIME;
			}
		}
	}
}
