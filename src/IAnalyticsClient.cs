/*
 * The analytics service: one call for each event the game reports (flights, spending and earning,
 * purchases, crew, jobs, tutorials, menus, errors), with its details as arguments.
 */
public interface IAnalyticsClient
{
	void flightStart(string tutorial);
	void flightComplete(int score, int coins, int coinsBase, int sector, int distance);
	void flightEnd();
	void spendPremium(int amount, string packageType, string purchase);
	void spendCoins(int amount, string packageType, string purchase);
	void addPremium(int amount, string source, string package);
	void addCoins(int amount, string source, string package);
	void buyStorePackage(string package);
	void crewLevel(string crewId, string level);
	void jobComplete(string jobId, string result);
	void tutorialStart(string tutorial);
	void tutorialComplete(string tutorial);
	void visitMenu(string menuName);
	void clickPromo(string promoId, string source);
	void socialLogin(string service);
	void buyShip(string ship);
	void upgradeShip(string ship, string stat, string level);
	void hireCrew(string crew);
	void upgradePowerup(string powerup, string level);
	void purchase(string stage, string package);
	void errorLog(string error);
}
