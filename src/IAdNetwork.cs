/*
 * An ad network: shows an interstitial ad or its more-apps page, and tells AdManager.onAdHide when
 * it closes.
 */
public interface IAdNetwork
{
	void showAd();
	void moreApps();
}
