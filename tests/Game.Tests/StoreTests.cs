/*
 * The store (impulse buys, purchases, restores), ads and rate us, each from a booted game.
 * Billing answers unpaid; only the paid-purchase test makes it pay, through the stand-in's test
 * hook.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static TestGame;

public class StoreTests
{
	// Hears what the store tells the screens.
	class Heard : MonoBehaviour
	{
		public List<string> messages = new List<string>();
		void OnPurchase() { messages.Add("OnPurchase"); }
		void UpdatePanel() { messages.Add("UpdatePanel"); }
	}

	// Opens the store from the "show me" button of the job to own ships, as the job bar does.
	static GameObject storeMenu()
	{
		TestGame.boot();
		showMe("job_own_ships", Scenes.STORE_MENU);
		return menu();
	}

	[Fact]
	public void AShortfallOffersTheSmallestPackageWhoseBuyingIsUnpaidOrSaysNoneIsBigEnough()
	{
		storeMenu();
		Player player = Player.getCurrent();
		int credits = player.getCredits();
		ResponseModal modal = Object.FindObjectOfType<ResponseModal>();

		// Asking for 500 more credits than the player has fails and opens an impulse buy dialog
		// offering a credit package.
		Assert.False(Economy.impulseCheckCredits(player, credits + 500));
		ImpulseBuyDialog dialog = Object.FindObjectOfType<ImpulseBuyDialog>();
		Assert.Contains("1000", dialog.text.text);
		Assert.Contains(GlobalState.storeManager.getCost(SaleItem.get("credits_small")), dialog.text.text);
		Engine.step();
		dialog.buttonOk.SendMessage("OnClick");
		Engine.step();

		// Billing answers unpaid, so the purchase is cancelled and the credits, the purchase
		// record and the modal are all unchanged.
		Assert.Contains("Billing: purchase of credits_small cancelled, nothing paid", Engine.log);
		Assert.Equal(credits, player.getCredits());
		Assert.False(SaleItem.get("credits_small").playerHasPurchased(player));
		Assert.False(modal.content.activeSelf);
		// A destroyed Unity object converts to false, so this checks that the dialog was
		// destroyed.
		Assert.False(dialog);

		// A premium shortfall gets an OkDialog with the not-enough-premium error.
		Assert.False(Economy.impulseCheckPremium(player, player.getPremium() + 1000));
		Assert.Equal(Loc.t("error_not_enough_premium"), Object.FindObjectOfType<OkDialog>().text.text);
	}

	[Fact]
	public void APurchaseThatATestPaysForRewardsTurnsAdsOffAndTellsTheScreens()
	{
		Heard heard = storeMenu().AddComponent<Heard>();
		Player player = Player.getCurrent();
		int premium = player.getPremium();

		// Only premium_small is paid; the finally resets the hook even if buy throws, so later
		// purchases answer unpaid again.
		GoogleIAB.paidByTest = sku => sku == "premium_small";
		try
		{
			GlobalState.storeManager.buy(SaleItem.get("premium_small"));
		}
		finally
		{
			GoogleIAB.paidByTest = null;
		}
		// One frame lets the premium and credit trackers redraw before they are read.
		Engine.step();

		Assert.Equal(premium + 10, player.getPremium());
		Assert.Equal((premium + 10).ToString(), Object.FindObjectOfType<PremiumTracker>().text.text);
		Assert.Equal(player.getCredits().ToString(), Object.FindObjectOfType<CreditTracker>().text.text);
		Assert.Contains("OnPurchase", heard.messages);
		Assert.True(player.checkUnlock(AdManager.ADS_DISABLED));
	}

	[Fact]
	public void RestoringGrantsNothingTheStoreDoesNotReportOwned()
	{
		Heard heard = storeMenu().AddComponent<Heard>();
		Player player = Player.getCurrent();

		// With billing reporting nothing owned, restoring unlocks no credit doubler or cruiser
		// pack but still tells the panel to update.
		Object.FindObjectOfType<RestorePurchasesButton>().SendMessage("OnClick");

		Assert.False(player.checkUnlock(Reward.CREDIT_DOUBLER));
		Assert.False(SaleItem.get("cruiser_pack").playerHasPurchased(player));
		Assert.Contains("UpdatePanel", heard.messages);
	}

	[Fact]
	public void ChartboostAdsAndMoreAppsCloseBackToTheGameUntilAPurchaseStopsAds()
	{
		TestGame.boot();
		Engine.run(7f);

		AdManager.instance.tryShowAd();
		AdManager.instance.tryShowAd();
		Assert.Equal(2, Engine.log.Count(l => l == "_CB_ Showing a Chartboost Ad"));
		AdManager.instance.GetComponentsInChildren<ChartboostHandler>()[0].moreApps();
		Assert.Contains("_CB_ MoreApps Complete", Engine.log);

		// After ads are disabled, the next request shows nothing, so the count stays at the two
		// ads shown before.
		AdManager.instance.disableAdsForPurchase();
		AdManager.instance.tryShowAd();
		Assert.Equal(2, Engine.log.Count(l => l == "_CB_ Showing a Chartboost Ad"));
	}

	[Fact]
	public void TheDebugNetworkShowsItsAdAsADialogAndHearsItClose()
	{
		TestGame.boot();
		Object.Destroy(AdManager.instance.gameObject);
		// Destroy takes effect at the end of the frame, so a step is needed before another
		// AdManager is made.
		Engine.step();
		GameObject go = new GameObject("AdManager");
		// Kept inactive so useDebugNetwork is set before the new AdManager's Awake runs on
		// activation.
		go.SetActive(false);
		go.AddComponent<AdManager>().useDebugNetwork = true;
		go.SetActive(true);
		Engine.step();

		AdManager.instance.tryShowAd();
		// Closing the first ad's dialog logs "Ad closed" once; the second ad opens another dialog,
		// which is left open.
		Object.FindObjectOfType<OkDialog>().close();
		Engine.run(0.1f);
		AdManager.instance.tryShowAd();

		Assert.Equal(1, Engine.log.Count(l => l == "Ad closed"));
		Assert.NotNull(Object.FindObjectOfType<OkDialog>());
	}

	[Fact]
	public void RateUsOpensTheStorePageThroughThePlatformClientOnce()
	{
		TestGame.boot();
		Player player = Player.getCurrent();
		// Setting the flight count to the required number makes the dialog eligible to show.
		player.setCounter(ScoreScreenController.FLIGHT_COUNT, RateUsDialog.REQUIRED_FLIGHTS);

		RateUsDialog.markDisplayable();
		Assert.True(RateUsDialog.tryShow());
		Engine.step();
		Object.FindObjectOfType<RateUsDialog>().buttonOk.SendMessage("OnClick");

		Assert.StartsWith("market://", Engine.lastOpenedURL);
		// Once the store page has been opened, marking the dialog displayable again does not let
		// it show a second time.
		RateUsDialog.markDisplayable();
		Assert.False(RateUsDialog.tryShow());
	}
}
