using System;
using System.Collections.Generic;
using UnityEngine;

public class FlurryClient : MonoBehaviour, IAnalyticsClient
{
	public void flightStart(string tutorial) { }
	public void flightComplete(int score, int coins, int coinsBase, int sector, int distance) { }
	public void flightEnd() { }
	public void spendPremium(int amount, string packageType, string purchase) { }
	public void spendCoins(int amount, string packageType, string purchase) { }
	public void addPremium(int amount, string source, string package) { }
	public void addCoins(int amount, string source, string package) { }
	public void buyStorePackage(string package) { }
	public void crewLevel(string crewId, string level) { }
	public void jobComplete(string jobId, string result) { }
	public void tutorialStart(string tutorial) { }
	public void tutorialComplete(string tutorial) { }
	public void visitMenu(string menuName) { }
	public void clickPromo(string promoId, string source) { }
	public void socialLogin(string service) { }
	public void buyShip(string ship) { }
	public void upgradeShip(string ship, string stat, string level) { }
	public void hireCrew(string crew) { }
	public void upgradePowerup(string powerup, string level) { }
	public void purchase(string stage, string package) { }
	public void errorLog(string error) { }
}
