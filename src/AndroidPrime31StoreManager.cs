/*
 * The in-app store on Google Play, through the Prime31 billing plugin. initialize starts billing
 * and, once it is supported, asks for the inventory of every sale item's sku; the items the store
 * lists can then be bought. A purchase shows the waiting modal until the store answers: a paid one
 * rewards the current player, turns ads off, tells the open screens (OnPurchase) and saves; a failed
 * or cancelled one gives nothing. Restorable items that the inventory reports as owned are granted
 * again if the player lacks them.
 */
using System.Collections.Generic;
using UnityEngine;

public class AndroidPrime31StoreManager : MonoBehaviour, IStoreManager
{
	private const string PUBLIC_KEY = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";

	private bool loaded = false;
	private HashSet<string> onSale = new HashSet<string>();
	private SaleItem pending = null;

	public void initialize()
	{
		GoogleIABManager.billingSupportedEvent += billingSupported;
		GoogleIABManager.queryInventorySucceededEvent += inventoryReceived;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceeded;
		GoogleIABManager.purchaseFailedEvent += purchaseFailed;
		GoogleIAB.init(PUBLIC_KEY);
	}

	void OnDestroy()
	{
		GoogleIABManager.billingSupportedEvent -= billingSupported;
		GoogleIABManager.queryInventorySucceededEvent -= inventoryReceived;
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceeded;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailed;
	}

	public bool isLoaded()
	{
		return loaded;
	}

	public bool canBuy(SaleItem item)
	{
		return loaded && onSale.Contains(item.android_sku);
	}

	public void buy(SaleItem item)
	{
		pending = item;
		ResponseModal.startWaiting();
		Track.instance.purchase("start", item.id);
		GoogleIAB.purchaseProduct(item.android_sku);
	}

	public string storeName()
	{
		return "Google Play";
	}

	public string getCost(SaleItem item)
	{
		return item.cost.ToString("C");
	}

	public void restorePurchases()
	{
		GoogleIAB.queryInventory(getSkus());
	}

	private void billingSupported()
	{
		GoogleIAB.queryInventory(getSkus());
	}

	private void inventoryReceived(List<GooglePurchase> owned, List<GoogleSkuInfo> skus)
	{
		foreach (GoogleSkuInfo sku in skus)
		{
			onSale.Add(sku.productId);
		}
		loaded = true;
		Player player = Player.getCurrent();
		foreach (GooglePurchase purchase in owned)
		{
			SaleItem item = getItem(purchase.productId);
			if (item != null && item.restorable && !item.playerHasPurchased(player))
			{
				Debug.Log("Restoring " + item.id);
				item.rewardPlayer(player);
			}
		}
	}

	private void purchaseSucceeded(GooglePurchase purchase)
	{
		// Only the manager that started the purchase answers it.
		if (pending == null || pending.android_sku != purchase.productId)
		{
			return;
		}
		SaleItem item = pending;
		pending = null;
		Track.instance.buyStorePackage(item.id);
		item.rewardPlayer(Player.getCurrent());
		if (AdManager.instance != null)
		{
			AdManager.instance.disableAdsForPurchase();
		}
		GameHUD.doOnPurchase();
		User.getCurrent().persist();
		ResponseModal.endWaiting();
	}

	private void purchaseFailed(string error, int response)
	{
		if (pending == null)
		{
			return;
		}
		Debug.Log("Purchase of " + pending.id + " failed: " + error);
		Track.instance.purchase("failed", pending.id);
		pending = null;
		ResponseModal.endWaiting();
	}

	private static string[] getSkus()
	{
		List<string> skus = new List<string>();
		foreach (string key in SaleItem.getAllKeys())
		{
			string sku = SaleItem.get(key).android_sku;
			if (sku.Length > 0)
			{
				skus.Add(sku);
			}
		}
		return skus.ToArray();
	}

	private static SaleItem getItem(string sku)
	{
		foreach (string key in SaleItem.getAllKeys())
		{
			if (SaleItem.get(key).android_sku == sku)
			{
				return SaleItem.get(key);
			}
		}
		return null;
	}
}
