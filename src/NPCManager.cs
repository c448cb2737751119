/*
 * The computer players on the leaderboards: one for each character marked as a social NPC, named
 * and pictured as that character, with scores and distances drawn from its leaderboardNPC row for
 * the current player. They are made once and registered as social users; a new week draws their
 * weekly scores again, and last week's board gets a fresh draw for each of them.
 */
using System.Collections.Generic;

public static class NPCManager
{
	private static List<SocialUser> npcs;

	public static List<SocialUser> getNPCS()
	{
		if (npcs == null)
		{
			npcs = new List<SocialUser>();
			foreach (string key in Character.getAllKeys())
			{
				Character character = Character.get(key);
				if (character.socialNPC)
				{
					SocialUser npc = new SocialUser();
					npc.id = key;
					npc.firstName = character.name;
					npc.picture = character.portraitTexture;
					drawWeek(npc);
					npcs.Add(npc);
				}
			}
		}
		foreach (SocialUser npc in npcs)
		{
			SocialUser.add(npc);
		}
		return npcs;
	}

	public static void addNPCScoresToSnapshot(LeaderboardSnapshot snapshot)
	{
		Player player = Player.getCurrent();
		bool distance = snapshot.type == LeaderboardManager.Type.Distance || snapshot.type == LeaderboardManager.Type.DistanceWeekly;
		foreach (SocialUser npc in getNPCS())
		{
			LeaderboardNPC data = LeaderboardNPC.get(npc.id);
			snapshot.addScore(npc.id, distance ? data.newDistanceForPlayer(player) : data.newScoreForPlayer(player), false);
		}
	}

	public static void resetSocialNPCs()
	{
		foreach (SocialUser npc in getNPCS())
		{
			drawWeek(npc);
		}
	}

	private static void drawWeek(SocialUser npc)
	{
		LeaderboardNPC data = LeaderboardNPC.get(npc.id);
		Player player = Player.getCurrent();
		npc.highScoreWeekly = 0;
		npc.distanceWeekly = 0;
		npc.newScore(data.newScoreForPlayer(player));
		npc.newDistance(data.newDistanceForPlayer(player));
	}
}
