/*
 * Shows interstitial ads between screens through one ad network: Chartboost, or the debug network
 * when useDebugNetwork is set. The first instance is kept across scenes as the global one and
 * builds its network under itself; later copies are destroyed. tryShowAd shows an ad unless one is
 * already up or ads are off; the network reports the close through onAdHide. A purchase turns ads
 * off for good (saved on the player).
 */
using UnityEngine;

public class AdManager : MonoBehaviour
{
	public const string ADS_DISABLED = "ads_disabled";

	public static AdManager instance;
	public bool useDebugNetwork = false;

	private IAdNetwork network;
	private bool showing = false;

	void Awake()
	{
		if (instance == null)
		{
			instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			Destroy(gameObject);
		}
	}

	void Start()
	{
		if (useDebugNetwork)
		{
			network = DebugAdNetwork.initialize(gameObject);
		}
		else
		{
			network = ChartboostHandler.initChartboost(gameObject);
		}
	}

	public void tryShowAd()
	{
		if (network != null && !showing && !Player.getCurrent().checkUnlock(ADS_DISABLED))
		{
			showing = true;
			network.showAd();
		}
	}

	public void onAdHide()
	{
		Debug.Log("Ad closed");
		showing = false;
	}

	public void disableAdsForPurchase()
	{
		Player.getCurrent().setUnlock(ADS_DISABLED, true);
	}
}
