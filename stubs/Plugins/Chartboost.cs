// Stand-in for the Chartboost ads SDK (static-event API). No ads are fetched or shown: caching
// succeeds at once, and showing an ad closes it at once, each raising the SDK's event.
using System;
using System.Collections.Generic;
using UnityEngine;

public class CBLocation
{
    public static readonly CBLocation Default = new CBLocation("Default");

    private readonly string name;

    private CBLocation(string name)
    {
        this.name = name;
    }

    public override string ToString() { return name; }
}

public class Chartboost : MonoBehaviour
{
    public static event Action<string> didFinishInterstitialEvent;
    public static event Action<CBLocation> didFailToCacheInterstitialEvent;
    public static event Action<CBLocation> didCacheInterstitialEvent;
    public static event Action didFailToCacheMoreAppsEvent;
    public static event Action<string> didFinishMoreAppsEvent;
    public static event Action didCacheMoreAppsEvent;

    private static readonly HashSet<CBLocation> cachedInterstitials = new HashSet<CBLocation>();
    private static bool moreAppsCached;

    /// <summary>
    /// The app ids, signatures and first-session flag are all ignored here, whereas the real SDK
    /// uses them to start its session with the ad service.
    /// </summary>
    public static void init(string androidAppId, string androidAppSignature, string iosAppId, string iosAppSignature, bool shouldRequestInterstitialsInFirstSession)
    {
        Debug.Log("Chartboost: started");
    }

    public static void cacheInterstitial(CBLocation location)
    {
        cachedInterstitials.Add(location);
        if (didCacheInterstitialEvent != null) didCacheInterstitialEvent(location);
    }

    public static bool hasCachedInterstitial(CBLocation location)
    {
        return cachedInterstitials.Contains(location);
    }

    // Shows the cached ad, which the viewer closes at once; with none cached nothing is shown.
    public static void showInterstitial(CBLocation location)
    {
        if (!cachedInterstitials.Remove(location))
        {
            Debug.Log("Chartboost: no interstitial cached at " + location);
            return;
        }
        Debug.Log("Chartboost: interstitial shown and closed at " + location);
        if (didFinishInterstitialEvent != null) didFinishInterstitialEvent(location.ToString());
    }

    public static void cacheMoreApps()
    {
        moreAppsCached = true;
        if (didCacheMoreAppsEvent != null) didCacheMoreAppsEvent();
    }

    public static void showMoreApps()
    {
        if (!moreAppsCached)
        {
            Debug.Log("Chartboost: no more-apps page cached");
            return;
        }
        moreAppsCached = false;
        Debug.Log("Chartboost: more-apps page shown and closed");
        if (didFinishMoreAppsEvent != null) didFinishMoreAppsEvent(CBLocation.Default.ToString());
    }
}
