/*
 * An in-app store: loads what is on sale, says whether and for how much an item can be bought,
 * buys it for the current player and restores what the player already owns.
 */
public interface IStoreManager
{
	void initialize();
	bool isLoaded();
	bool canBuy(SaleItem item);
	void buy(SaleItem item);
	string storeName();
	string getCost(SaleItem item);
	void restorePurchases();
}
