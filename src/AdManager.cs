using System;
using System.Collections.Generic;
using UnityEngine;

public class AdManager : MonoBehaviour
{
	public static AdManager instance;
	public void onAdHide() { }
	public void tryShowAd() { }
	public void disableAdsForPurchase() { }
}
