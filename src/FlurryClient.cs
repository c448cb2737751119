/*
 * The analytics client of the game: reports each tracked event to Flurry, named after the method
 * that reports it, with the method's arguments as the event's parameters.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every public method hands logEvent an event name and a flat list of alternating keys and values;
/// logEvent pairs them into a string dictionary and makes one Flurry.logEvent call, so each tracked
/// call sends exactly one event. No state is kept between calls.
/// </summary>
public class FlurryClient : MonoBehaviour, IAnalyticsClient
{
	/// <summary>
	/// Keys at even positions must be strings, or the cast throws; values at odd positions may be
	/// any object.
	/// </summary>
	private void logEvent(string eventName, params object[] keysAndValues)
	{
		Dictionary<string, string> parameters = new Dictionary<string, string>();
		// The loop stops once no value follows a key, so an odd-length list drops its last key:
		// ("a", 1, "b") gives only a = "1".
		for (int i = 0; i + 1 < keysAndValues.Length; i += 2)
		{
			// A null value is sent as an empty string, other values as their ToString text, e.g.
			// score 1500 as "1500"; a repeated key keeps its last value.
			parameters[(string)keysAndValues[i]] = keysAndValues[i + 1] == null ? string.Empty : keysAndValues[i + 1].ToString();
		}
		Flurry.logEvent(eventName, parameters);
	}

	public void flightStart(string tutorial)
	{
		logEvent("flightStart", "tutorial", tutorial);
	}

	public void flightComplete(int score, int coins, int coinsBase, int sector, int distance)
	{
		// All five counters are ints, sent as text under the same names as the arguments.
		logEvent("flightComplete", "score", score, "coins", coins, "coinsBase", coinsBase, "sector", sector, "distance", distance);
	}

	public void flightEnd()
	{
		// No pairs are given, so the event goes out with an empty dictionary.
		logEvent("flightEnd");
	}

	public void spendPremium(int amount, string packageType, string purchase)
	{
		logEvent("spendPremium", "amount", amount, "packageType", packageType, "purchase", purchase);
	}

	public void spendCoins(int amount, string packageType, string purchase)
	{
		logEvent("spendCoins", "amount", amount, "packageType", packageType, "purchase", purchase);
	}

	public void addPremium(int amount, string source, string package)
	{
		logEvent("addPremium", "amount", amount, "source", source, "package", package);
	}

	public void addCoins(int amount, string source, string package)
	{
		logEvent("addCoins", "amount", amount, "source", source, "package", package);
	}

	public void buyStorePackage(string package)
	{
		logEvent("buyStorePackage", "package", package);
	}

	public void crewLevel(string crewId, string level)
	{
		logEvent("crewLevel", "crewId", crewId, "level", level);
	}

	public void jobComplete(string jobId, string result)
	{
		logEvent("jobComplete", "jobId", jobId, "result", result);
	}

	public void tutorialStart(string tutorial)
	{
		logEvent("tutorialStart", "tutorial", tutorial);
	}

	public void tutorialComplete(string tutorial)
	{
		logEvent("tutorialComplete", "tutorial", tutorial);
	}

	public void visitMenu(string menuName)
	{
		logEvent("visitMenu", "menuName", menuName);
	}

	public void clickPromo(string promoId, string source)
	{
		logEvent("clickPromo", "promoId", promoId, "source", source);
	}

	public void socialLogin(string service)
	{
		logEvent("socialLogin", "service", service);
	}

	public void buyShip(string ship)
	{
		logEvent("buyShip", "ship", ship);
	}

	public void upgradeShip(string ship, string stat, string level)
	{
		logEvent("upgradeShip", "ship", ship, "stat", stat, "level", level);
	}

	public void hireCrew(string crew)
	{
		logEvent("hireCrew", "crew", crew);
	}

	public void upgradePowerup(string powerup, string level)
	{
		logEvent("upgradePowerup", "powerup", powerup, "level", level);
	}

	public void purchase(string stage, string package)
	{
		logEvent("purchase", "stage", stage, "package", package);
	}

	public void errorLog(string error)
	{
		logEvent("errorLog", "error", error);
	}
}
