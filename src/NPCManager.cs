using System;
using System.Collections.Generic;
using UnityEngine;

public static class NPCManager
{
	public static List<SocialUser> getNPCS() { throw new NotImplementedException(); }
	public static void addNPCScoresToSnapshot(LeaderboardSnapshot snapshot) { }
	public static void resetSocialNPCs() { }
}
