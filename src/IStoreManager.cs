using System;
using System.Collections.Generic;
using UnityEngine;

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
