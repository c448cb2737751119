/*
 * Test in-app store in which every purchase succeeds at once. A purchase rewards the current
 * player, turns ads off and shows a one-second waiting modal. Awake makes the first instance the
 * global store manager and destroys any later copy.
 */
using UnityEngine;

public class DebugStoreManager : MonoBehaviour, IStoreManager
{
	public bool initialized = true;
	public bool androidItems = true;
	public bool allItems = true;

	private float waitTime = 0;
	
	// Use this for initialization
	void Awake () {
		if(GlobalState.storeManager == null){
			GlobalState.storeManager = this;
		} else {
			// Destroys the whole GameObject, so a duplicate placed in a later scene is removed
			// together with everything on it.
			Destroy(gameObject);
		}
	}

	public void initialize(){
	}
	
	// Update is called once per frame
	void Update () {
		if(waitTime > 0){
			waitTime -= Time.deltaTime;
			// Ends the waiting modal exactly once, on the frame the countdown crosses zero.
			if(waitTime <= 0){
				ResponseModal.endWaiting();
			}
		}
	}

	public bool isLoaded(){
		return initialized;
	}

	public bool canBuy(SaleItem item){
		// With allItems off, only items with a non-empty android_sku can be bought, and only while
		// androidItems is on.
		return allItems || (item.android_sku.Length > 0 && androidItems);
	}
	public void buy(SaleItem item){
		item.rewardPlayer(Player.getCurrent());
		if(AdManager.instance != null){
			AdManager.instance.disableAdsForPurchase();
		}
		GameHUD.doOnPurchase();
		waitTime = 1.0f;
		ResponseModal.startWaiting();
	}
	public string storeName(){
		return "Test Store";
	}

	public string getCost(SaleItem item){
		// "C" formats the cost as currency in the current culture, for example 0.99 as $0.99 in a
		// US locale.
		return item.cost.ToString("C");
	}

	public void restorePurchases(){
		string[] keys = SaleItem.getAllKeys();
		Player p = Player.getCurrent();
		foreach(string key in keys){
			SaleItem item = SaleItem.get(key);
			// Only restorable items are granted again; all others are skipped.
			if(item.restorable){
				Debug.Log("Restoring "+item.id);
				item.rewardPlayer(p);
			}
		}
	}
}
