// Group (c): third-party SDKs / Asset Store packages.
using System;
using System.Collections.Generic;
using UnityEngine;

// ---------------------------------------------------------------- JSONObject (Unity "JSONObject" library)
public class JSONObject
{
    public JSONObject(string str) { }
    public string str;                 // string value
    public float n;                    // numeric value
    public bool b;                     // bool value
    public List<string> keys;          // object keys
    public List<JSONObject> list;      // object values / array items
    public bool HasField(string name) { throw new NotImplementedException(); }
    public JSONObject this[string index] { get { throw new NotImplementedException(); } set { } }
    public JSONObject this[int index] { get { throw new NotImplementedException(); } set { } }
}

// ---------------------------------------------------------------- Facebook Unity SDK (6.x)
namespace Facebook
{
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);
    public delegate void FacebookDelegate(FBResult result);
    public enum HttpMethod { GET, POST, DELETE }
}

public sealed class FB
{
    public static bool IsLoggedIn { get { throw new NotImplementedException(); } }
    public static string AccessToken { get { throw new NotImplementedException(); } }
    public static string UserId { get { throw new NotImplementedException(); } }
    public static void Init(Facebook.InitDelegate onInitComplete, Facebook.HideUnityDelegate onHideUnity = null, string authResponse = null) { }
    public static void Login(string scope = "", Facebook.FacebookDelegate callback = null) { }
    public static void Logout() { }
    public static void API(string query, Facebook.HttpMethod method, Facebook.FacebookDelegate callback = null, Dictionary<string, string> formData = null) { }
    public sealed class AppEvents
    {
        public static void LogEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null) { }
    }
}

public class FBResult
{
    public FBResult(string text, string error = null) { }
    public string Text { get { throw new NotImplementedException(); } }
    public string Error { get { throw new NotImplementedException(); } }
}

public static class AppEventName
{
    public const string ActivatedApp = "fb_mobile_activate_app";
}

// ---------------------------------------------------------------- ShepHertz App42 Cloud API (C#/Unity SDK)
namespace com.shephertz.app42.paas.sdk.csharp
{
    public interface App42CallBack
    {
        void OnSuccess(object response);
        void OnException(Exception e);
    }

    public class App42API
    {
        public static void Initialize(string apiKey, string secretKey) { }
        public static com.shephertz.app42.paas.sdk.csharp.game.ScoreBoardService BuildScoreBoardService() { throw new NotImplementedException(); }
    }

    public class App42Log
    {
        public static void SetDebug(bool debug) { }
    }
}

namespace com.shephertz.app42.paas.sdk.csharp.game
{
    public class ScoreBoardService
    {
        public void GetTopNRankersFromFacebook(string gameName, string fbAccessToken, int max, App42CallBack requestCallback) { }
        public void GetTopNRankersFromFacebook(string gameName, string fbAccessToken, DateTime startDate, DateTime endDate, int max, App42CallBack requestCallback) { }
        public void SaveUserScore(string gameName, string gameUserName, double gameScore, App42CallBack requestCallback) { }
    }

    public class Game
    {
        public IList<Game.Score> GetScoreList() { throw new NotImplementedException(); }
        public class Score
        {
            public string GetUserName() { throw new NotImplementedException(); }
            public double GetValue() { throw new NotImplementedException(); }
        }
    }
}

// ---------------------------------------------------------------- Chartboost ads SDK (static-event API)
public class CBLocation
{
    public static readonly CBLocation Default = new CBLocation();
}

public class Chartboost : MonoBehaviour
{
    public static event Action<string> didFinishInterstitialEvent;
    public static event Action<CBLocation> didFailToCacheInterstitialEvent;
    public static event Action<CBLocation> didCacheInterstitialEvent;
    public static event Action didFailToCacheMoreAppsEvent;
    public static event Action<string> didFinishMoreAppsEvent;
    public static event Action didCacheMoreAppsEvent;

    public static void init(string androidAppId, string androidAppSignature, string iosAppId, string iosAppSignature, bool shouldRequestInterstitialsInFirstSession) { }
    public static void cacheInterstitial(CBLocation location) { }
    public static bool hasCachedInterstitial(CBLocation location) { throw new NotImplementedException(); }
    public static void showInterstitial(CBLocation location) { }
    public static void cacheMoreApps() { }
    public static void showMoreApps() { }
}

// ---------------------------------------------------------------- Prime31 Google Play Game Services plugin
public class GPGManager : MonoBehaviour
{
    public static event Action<string> authenticationSucceededEvent;
    public static event Action<string> authenticationFailedEvent;
    public static event Action licenseCheckFailedEvent;
}

public class PlayGameServices
{
    public static void init(string clientId, bool requestAppStateScope, bool fetchMetadataAfterAuthentication, bool pauseUnityWhileShowingFullScreenViews) { }
    public static void enableDebugLog(bool shouldEnable) { }
    public static bool isSignedIn() { throw new NotImplementedException(); }
    public static void authenticate() { }
    public static void signOut() { }
    public static void showLeaderboards() { }
    public static void showAchievements() { }
    public static void submitScore(string leaderboardId, long score) { }
    public static void unlockAchievement(string achievementId, bool showsCompletionNotification) { }
}

// ---------------------------------------------------------------- Prime31 Etcetera (Android) plugin
public class EtceteraAndroid
{
    public static void cancelNotification(int notificationId) { }
    public static void cancelAllNotifications() { }
}

// ---------------------------------------------------------------- Prime31 P31RestKit (namespace only; imported by LoadUser.cs, nothing from it is referenced)
namespace P31RestKit
{
    internal class _P31RestKitNamespacePlaceholder { }
}

// ---------------------------------------------------------------- SuperSplines (Unity Asset Store spline package)
public class Spline : MonoBehaviour
{
    public enum NormalMode { UseGlobalSplineNormal, DontUseSplineNormals, Fixed }
    public NormalMode normalMode;
    public List<SplineNode> splineNodesArray;
    public SplineNode[] SplineNodes { get { throw new NotImplementedException(); } }
    public Quaternion GetOrientationOnSpline(float param) { throw new NotImplementedException(); }
    public Vector3 GetPositionOnSpline(float param) { throw new NotImplementedException(); }
    public float GetClosestPointParam(Vector3 point, int iterations, float start, float end, float step) { throw new NotImplementedException(); }
    public float ConvertNormalizedParameterToDistance(float param) { throw new NotImplementedException(); }
    public float ConvertDistanceToNormalizedParameter(float param) { throw new NotImplementedException(); }
    public GameObject AddSplineNode() { throw new NotImplementedException(); }
    public void UpdateSpline() { }
}

public class SplineNode : MonoBehaviour { }
