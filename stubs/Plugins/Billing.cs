// Stand-in for the Prime31 in-app billing plugin for Android (GoogleIAB calls, GoogleIABManager
// events). There is no store and nobody pays: init reports billing as supported, an inventory
// query lists every SKU asked about as on sale and nothing as owned, and every purchase ends in
// the purchase-failed event, as if the buyer had cancelled. Only a test can make a purchase go
// through, by setting paidByTest (internal: seen by the test assembly alone).
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

[assembly: InternalsVisibleTo("Game.Tests")]

public class GoogleSkuInfo
{
    public string productId;
}

public class GooglePurchase
{
    public string productId;
}

public class GoogleIABManager
{
    public static event Action billingSupportedEvent;
    public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
    public static event Action<GooglePurchase> purchaseSucceededEvent;
    public static event Action<string, int> purchaseFailedEvent;

    internal static void billingSupported() { if (billingSupportedEvent != null) billingSupportedEvent(); }
    internal static void inventoryQueried(List<GooglePurchase> owned, List<GoogleSkuInfo> skus) { if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(owned, skus); }
    internal static void purchaseSucceeded(GooglePurchase purchase) { if (purchaseSucceededEvent != null) purchaseSucceededEvent(purchase); }
    internal static void purchaseFailed(string error, int response) { if (purchaseFailedEvent != null) purchaseFailedEvent(error, response); }
}

public class GoogleIAB
{
    // The billing response code of a purchase the buyer cancelled.
    private const int RESPONSE_USER_CANCELED = 1;

    // For tests only: a purchase succeeds when this answers true for its SKU.
    internal static Predicate<string> paidByTest;

    public static void init(string publicKey)
    {
        Debug.Log("Billing: started");
        GoogleIABManager.billingSupported();
    }

    public static void queryInventory(string[] skus)
    {
        List<GoogleSkuInfo> onSale = new List<GoogleSkuInfo>();
        foreach (string sku in skus) onSale.Add(new GoogleSkuInfo { productId = sku });
        Debug.Log("Billing: " + skus.Length + " SKUs on sale, none owned");
        GoogleIABManager.inventoryQueried(new List<GooglePurchase>(), onSale);
    }

    public static void purchaseProduct(string sku)
    {
        if (paidByTest != null && paidByTest(sku))
        {
            Debug.Log("Billing: " + sku + " paid by a test");
            GoogleIABManager.purchaseSucceeded(new GooglePurchase { productId = sku });
            return;
        }
        Debug.Log("Billing: purchase of " + sku + " cancelled, nothing paid");
        GoogleIABManager.purchaseFailed("User canceled", RESPONSE_USER_CANCELED);
    }
}
