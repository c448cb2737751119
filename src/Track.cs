/*
 * Stub analytics client in which each event method only writes a Debug.Log line and discards its
 * arguments. The exceptions are visitMenu, purchase and errorLog, which append one argument to the
 * line. Some labels differ from the method names: tutorialStart logs "triggerTutorial" and
 * flightEnd logs "endFlight". Searching logs by method name will therefore miss those events.
 */
using UnityEngine;

public class Track : IAnalyticsClient {
	
	/// <summary>
	/// The client is kept in GlobalState.track rather than in a field here, so this returns
	/// whatever IAnalyticsClient GlobalState already holds. A Track is created only when
	/// GlobalState holds none.
	/// </summary>
	public static IAnalyticsClient instance{
		get {
			if(GlobalState.track == null) GlobalState.track = new Track();
			return GlobalState.track;
		}
	}

	public void flightStart(string tutorial){
		Debug.Log("Track: flightStart");
	}
	public void flightComplete(int score, int coins, int coinsBase, int sector, int distance){
		Debug.Log("Track: FlightComplete");
	}
	public void flightEnd(){
		Debug.Log("Track: endFlight");
	}
	public void spendPremium(int amount, string packageType, string purchase){
		Debug.Log("Track: SpendPremium");
	}
	public void spendCoins(int amount, string packageType, string purchase){
		Debug.Log("Track: SpendCoins");
	}
	public void addPremium(int amount, string source, string package){
		Debug.Log("Track: addPremium");
	}
	public void addCoins(int amount, string source, string package){
		Debug.Log("Track: addCoins");
	}
	public void buyStorePackage(string package){
		Debug.Log("Track: buyStorePackage");
	}
	public void crewLevel(string crewId, string level){
		Debug.Log("Track: crewLevel");
	}
	public void jobComplete(string jobId, string result){
		Debug.Log("Track: jobComplete");
	}
	public void tutorialStart(string tutorial){
		Debug.Log("Track: triggerTutorial");
	}
	public void tutorialComplete(string tutorial){
		Debug.Log("Track: tutorialComplete");
	}
	public void visitMenu(string menuName){
		Debug.Log("Track: visitMenu "+menuName);
	}
	public void clickPromo(string promoId, string source){
		Debug.Log("Track: clickPromo");
	}
	public void socialLogin(string service){
		Debug.Log("Track: socialLogin");
	}

	public void buyShip(string ship){
		Debug.Log("Track: buyShip");
	}
	public void upgradeShip(string ship, string stat, string level){
		Debug.Log("Track: upgradeShip");
	}
	public void hireCrew(string crew){
		Debug.Log("Track: hireCrew");
	}
	public void upgradePowerup(string powerup, string level){
		Debug.Log("Track: upgradePowerup");
	}
	public void purchase(string stage, string package){
		Debug.Log("Track: purchase "+stage);
	}
	
	public void errorLog(string error){
		Debug.Log("Track: error - "+error);
	}
}
