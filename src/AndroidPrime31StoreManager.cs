using System;
using System.Collections.Generic;
using UnityEngine;

public class AndroidPrime31StoreManager : MonoBehaviour, IStoreManager
{
	public void initialize() { }
	public bool isLoaded() { throw new NotImplementedException(); }
	public bool canBuy(SaleItem item) { throw new NotImplementedException(); }
	public void buy(SaleItem item) { }
	public string storeName() { throw new NotImplementedException(); }
	public string getCost(SaleItem item) { throw new NotImplementedException(); }
	public void restorePurchases() { }
}
