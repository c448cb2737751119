// Stand-in for the Flurry analytics SDK. There is no analytics service here: each event the game
// reports is written to the engine log with its parameters.
using System.Collections.Generic;
using UnityEngine;

public static class Flurry
{
    public static void logEvent(string eventName, Dictionary<string, string> parameters)
    {
        string line = "Flurry event: " + eventName;
        foreach (KeyValuePair<string, string> p in parameters) line += " " + p.Key + "=" + p.Value;
        Debug.Log(line);
    }
}
