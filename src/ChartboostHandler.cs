/*
 * Wraps the Chartboost ad SDK behind IAdNetwork. initChartboost builds a host object that survives
 * scene loads and hooks the static SDK events. Update then initializes the SDK and, one step
 * later, caches an interstitial and the more-apps page, each step after a three-second wait. The
 * static flags set by the cache events gate showAd and moreApps. Every path that ends an ad or
 * cannot show one reports back through AdManager.instance.onAdHide, so the caller is never left
 * waiting.
 */
using System;
using UnityEngine;

public class ChartboostHandler : MonoBehaviour, IAdNetwork
{
	const string ANDROID_ID = "YOUR_CHARTBOOST_ANDROID_APP_ID";
	const string ANDROID_SIG = "YOUR_CHARTBOOST_ANDROID_APP_SIGNATURE";
	const string IOS_ID = "YOUR_CHARTBOOST_IOS_APP_ID";
	const string IOS_SIG = "YOUR_CHARTBOOST_IOS_APP_SIGNATURE";
	private static bool adLoading = false;

	/// <summary>
	/// Set only by the interstitial cache event, so showAd refuses to show anything until at least
	/// one cache has succeeded.
	/// </summary>
	private static bool firstCacheSuccess = false;
	private static bool appsLoaded = false;

	/// <summary>
	/// Seconds between startup steps; nextStep counts down from this value.
	/// </summary>
	const float STEP_TIME = 3.0f;
	int step = 0;
	float nextStep = STEP_TIME;

	public void Update(){
		if(nextStep > 0){
			nextStep -= Time.deltaTime;
		}
		// The step cap of 2 makes the switch run exactly twice: init about 3 s after the component
		// starts and caching about 6 s after. After that the timer sits just below zero and
		// nothing more happens.
		if(nextStep < 0 && step < 2){
			Debug.Log("_CB_ Step "+step);
			switch(step){
			case 0: //init
				Chartboost.init(ANDROID_ID, ANDROID_SIG, IOS_ID, IOS_SIG,true);
				break;
			case 1:	//pause and then load
				Chartboost.cacheInterstitial(CBLocation.Default);
				Chartboost.cacheMoreApps();
				break;
			}
			nextStep = STEP_TIME;
			step++;
		}
	}

	public static ChartboostHandler initChartboost(GameObject parent){
		GameObject chartBoostHandler = new GameObject();
		chartBoostHandler.transform.parent = parent.transform;
		chartBoostHandler.name = "ChartBoost";
		chartBoostHandler.AddComponent<ChartboostHandler>();
		DontDestroyOnLoad(chartBoostHandler);

		// The handlers are static, so they work without a handler instance and touch only the
		// static flags and AdManager.
		Chartboost.didFinishInterstitialEvent += adComplete;
		Chartboost.didFailToCacheInterstitialEvent += adFail;
		Chartboost.didCacheInterstitialEvent += adLoaded;

		Chartboost.didFailToCacheMoreAppsEvent += appsFail;
		Chartboost.didFinishMoreAppsEvent += appsComplete;
		Chartboost.didCacheMoreAppsEvent += appsCached;

		return chartBoostHandler.GetComponent<ChartboostHandler>();
	}
	public void showAd(){
		if(firstCacheSuccess && Chartboost.hasCachedInterstitial(CBLocation.Default)){
			Debug.Log("_CB_ Showing a Chartboost Ad");
			Chartboost.showInterstitial(CBLocation.Default);
			// Queues the next interstitial right after showing one, so a later showAd can find an
			// ad already cached.
			Chartboost.cacheInterstitial(CBLocation.Default);
		} else {
			Debug.Log("_CB_ Tried Show Ad, but none cached");
			// Reports the ad as hidden at once, so the caller resumes exactly as if an ad had been
			// shown and closed.
			AdManager.instance.onAdHide();
		}
	}
	public void moreApps(){
		if(appsLoaded){
			Chartboost.showMoreApps();
		} else {
			Debug.Log("_CB_ Tried Show More Apps, but none cached");
			AdManager.instance.onAdHide();
		}
	}

	#region Ad Delegate methods

	public static void adComplete(string state){
		Debug.Log("_CB_ Ad Done Ad");
		AdManager.instance.onAdHide();
	}
	public static void adFail(CBLocation location){
		Debug.Log("_CB_ Ad Cache Fail");
		AdManager.instance.onAdHide();
	}
	public static void adLoaded(CBLocation location){
		adLoading = false;
		firstCacheSuccess = true;
		Debug.Log("_CB_ AD LOAD ");
	}
	public static void appsCached(){
		Debug.Log("_CB_ MoreApps Cache Success");
		appsLoaded = true;
	}
	public static void appsFail(){
		Debug.Log("_CB_ MoreApps Cache Fail");
	}
	/// <summary>
	/// Closing the more-apps page is reported the same way as closing an interstitial.
	/// </summary>
	public static void appsComplete(string state){
		Debug.Log("_CB_ MoreApps Complete");
		AdManager.instance.onAdHide();
	}


	#endregion

}
