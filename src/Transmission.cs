using System;
using System.Collections.Generic;
using UnityEngine;

public static class Transmission
{
	public static void characterDialog(string characterId, string dialogKey) { }
	public static void fromCrew(string crewId, string dialogKey) { }
	public static void missionDialog(string missionId, string story, Dialog.MissionDialog dialog) { }
	public static string getCurrentLocale() { throw new NotImplementedException(); }
	public static string getCurrentMessage() { throw new NotImplementedException(); }
}
