// Stand-in for the Prime31 Play Game Services plugin (GPGManager events, PlayGameServices calls)
// and its P31RestKit namespace. Sign-in is not rebuilt: authenticate signs in a local player at
// once; scores and achievements are kept in memory and logged; the views are only logged.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GPGManager : MonoBehaviour
{
    public static event Action<string> authenticationSucceededEvent;
    public static event Action<string> authenticationFailedEvent;
    public static event Action licenseCheckFailedEvent;

    internal static void authenticationSucceeded(string playerId)
    {
        if (authenticationSucceededEvent != null) authenticationSucceededEvent(playerId);
    }
}

public class PlayGameServices
{
    private static string playerId;
    private static readonly Dictionary<string, long> bestScores = new Dictionary<string, long>();
    private static readonly HashSet<string> unlockedAchievements = new HashSet<string>();

    public static void init(string clientId, bool requestAppStateScope, bool fetchMetadataAfterAuthentication, bool pauseUnityWhileShowingFullScreenViews)
    {
        Debug.Log("Play Game Services: started");
    }

    public static void enableDebugLog(bool shouldEnable)
    {
        Debug.Log("Play Game Services: debug log " + (shouldEnable ? "on" : "off"));
    }

    public static bool isSignedIn()
    {
        return playerId != null;
    }

    public static void authenticate()
    {
        playerId = Environment.UserName;
        Debug.Log("Play Game Services: signed in " + playerId);
        GPGManager.authenticationSucceeded(playerId);
    }

    public static void signOut()
    {
        playerId = null;
    }

    public static void showLeaderboards()
    {
        Debug.Log("Play Game Services: leaderboards " + string.Join(", ", bestScores));
    }

    public static void showAchievements()
    {
        Debug.Log("Play Game Services: achievements " + string.Join(", ", unlockedAchievements));
    }

    // Keeps the best score of each leaderboard.
    public static void submitScore(string leaderboardId, long score)
    {
        if (!isSignedIn()) return;
        long best;
        if (!bestScores.TryGetValue(leaderboardId, out best) || score > best) bestScores[leaderboardId] = score;
        Debug.Log("Play Game Services: score " + score + " on " + leaderboardId);
    }

    public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
    {
        if (!isSignedIn()) return;
        if (unlockedAchievements.Add(achievementId)) Debug.Log("Play Game Services: achievement unlocked " + achievementId);
    }
}

// Imported by LoadUser.cs; nothing from it is used.
namespace P31RestKit
{
    internal class _P31RestKitNamespacePlaceholder { }
}
