/*
 * Static helpers that change a player's coin (credits) and premium balances. Each add or spend
 * records the change through Track.instance before it writes the new balance to the Player. The
 * impulse checks give true when the player already has enough. When the player is short, they look
 * for the smallest store package that covers the gap and open a purchase dialog for it, or a "not
 * enough" notice if no such package exists.
 */
using UnityEngine;

public class Economy
{
	public Economy()
	{
	}
	
	/// <summary>
	/// Returns false and changes nothing when amount is zero or negative. A positive amount is
	/// tracked first and then added to the stored balance.
	/// </summary>
	public static bool addCredits( Player player, int amount, string source = null, string package = null)
	{
		bool success = false;
		if (amount > 0)
		{
			Track.instance.addCoins(amount, source, package);
			player.setCredits(player.getCredits() + amount);
			success = true;
		}

		return success;
	}
	
	/// <summary>
	/// Spends only when amount is positive and the balance covers all of it, so the balance never
	/// goes below zero. If it fails, nothing is tracked or changed.
	/// </summary>
	public static bool spendCredits( Player player, int amount, string trackPackageType = null, string trackPackage = null )
	{
		bool success = false;
		if (amount > 0 && player.getCredits() >= amount)
		{
			Track.instance.spendCoins(amount, trackPackageType, trackPackage);
			player.setCredits(player.getCredits() - amount);
			success = true;
		}

		return success;
	}

	/// <summary>
	/// Pure comparison with no side effects, so an amount of zero or less is always true.
	/// </summary>
	public static bool checkCredits( Player player, int amount )
	{
		return player.getCredits() >= amount;
	}

	/// PREMIUM

	public static bool addPremium( Player player, int amount, string source = null, string package = null )
	{
		bool success = false;
		if (amount > 0)
		{
			Track.instance.addPremium(amount, source, package);
			player.setPremium(player.getPremium() + amount);
			success = true;
		}
		return success;
	}
	
	public static bool spendPremium( Player player, int amount, string trackPackageType = null, string trackPackage = null )
	{
		bool success = false;
		if (amount > 0 && player.getPremium() >= amount)
		{
			Track.instance.spendPremium(amount, trackPackageType, trackPackage);
			player.setPremium(player.getPremium() - amount);
			success = true;
		}

		return success;
	}

	public static bool checkPremium( Player player, int amount )
	{
		return player.getPremium() >= amount;
	}

	/// IMPULSE BUYS

	public static bool impulseCheckCredits( Player player, int amount )
	{
		bool success = false;

		// The result is true only when the balance already covers the amount. Showing a dialog
		// still returns false, so callers must not go ahead with the spend in that case.
		if (checkCredits(player, amount))
		{
			success = true;
		}
		else
		{
			// The shortfall is what the package must cover, e.g. a cost of 300 with 120 in hand
			// asks for at least 180.
			int requiredRemaing = amount - player.getCredits();
			string salePackageID = getImpulsePackage(Reward.Type.credits, requiredRemaing);

			Debug.Log("Credit Impulse Buy: "+salePackageID);

			// An empty ID means no package fits or the store isn't loaded. The package must also
			// still resolve through SaleItem.get before a dialog is built for it.
			if (salePackageID.Length > 0 && SaleItem.get(salePackageID) != null) 
			{
				SaleItem package = SaleItem.get(salePackageID);
				
				ImpulseBuyDialog dialog = Object.Instantiate(PrefabDefines.instance.impulseBuyDialog) as ImpulseBuyDialog;
				dialog.setup(requiredRemaing, package, Reward.Type.credits);
				
				GenericDialog.show(dialog);
			}
			else
			{
				OkDialog notAvail = Object.Instantiate(PrefabDefines.instance.okDialog) as OkDialog;
				notAvail.setText(Loc.t("error_not_enough_credits"), Loc.t("btn_confirm"));
				GenericDialog.show(notAvail);
			}
		}

		return success;
	}

	public static bool impulseCheckPremium( Player player, int amount )
	{
		bool success = false;
		
		if (checkPremium(player, amount))
		{
			success = true;
		}
		else
		{
			// Same flow as the credit version, using the premium balance and the premium "not
			// enough" text.
			int requiredRemaing = amount - player.getPremium();
			string salePackageID = getImpulsePackage(Reward.Type.premium, requiredRemaing);

			Debug.Log("Premium Impulse Buy: "+salePackageID);

			if (salePackageID.Length > 0 && SaleItem.get(salePackageID) != null) 
			{
				SaleItem package = SaleItem.get(salePackageID);
				
				ImpulseBuyDialog dialog = Object.Instantiate(PrefabDefines.instance.impulseBuyDialog) as ImpulseBuyDialog;
				dialog.setup(requiredRemaing, package, Reward.Type.premium);
				
				GenericDialog.show(dialog);
			}
			else
			{
				OkDialog notAvail = Object.Instantiate(PrefabDefines.instance.okDialog) as OkDialog;
				notAvail.setText(Loc.t("error_not_enough_premium"), Loc.t("btn_confirm"));
				GenericDialog.show(notAvail);
			}
		}
		
		return success;
	}

	//private helpers

	private static string getImpulsePackage( Reward.Type type, int amount )
	{
		// Chooses the purchasable package that grants only this currency, has an amount at least
		// the requested one, and has the smallest such amount. With a need of 180 and
		// single-currency packs of 100, 250 and 500, it returns the 250 pack.
		string returnVal = string.Empty;

		if (GlobalState.storeManager != null && GlobalState.storeManager.isLoaded()) {
			int bestAmount = int.MaxValue;

			string[] allSales = SaleItem.getAllKeys();
			foreach (string saleKey in allSales)
			{
				SaleItem package = SaleItem.get(saleKey);
				bool isJustGold = package.rewards.onlyReward(type);
				int packageAmount = package.rewards.getAmount(type);

				if (isJustGold && packageAmount >= amount)
				{
					// Only a strictly smaller amount replaces the current best, so when two
					// packages tie, the first one in key order is kept.
					if (packageAmount < bestAmount)
					{
						if (GlobalState.storeManager.canBuy(package))
						{
							returnVal = package.id;
							bestAmount = packageAmount;
						}
					}
				}
			}
		} else {
			// With no loaded store the result stays empty, which sends callers to the "not enough"
			// dialog.
			Debug.Log("StoreManager missing.");
		}

		return returnVal;
	}

}
