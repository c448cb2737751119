/*
 * Offers a store package to cover a shortfall. setup picks premium or credits wording and fills in
 * the amount needed, the package's amount of that type and its price. The OK button buys the
 * package and closes the dialog.
 */
using UnityEngine;

public class ImpulseBuyDialog : GenericDialog 
{
	public CallbackButton buttonOk;
	public UILabel text;
	public UILabel title;

	private SaleItem saleItem = null;

	void Start()
	{
		// OK buys whichever package setup last stored.
		buttonOk.setCallback(onPurchaseClicked);
	}

	private void onPurchaseClicked()
	{
		GlobalState.storeManager.buy(saleItem);
		close();
	}

	public void setup(int amountNeeded, SaleItem package, Reward.Type type)
	{
		saleItem = package;
		
		string titleKey, textKey;
		
		// Any type other than premium gets the credits wording.
		if (type == Reward.Type.premium)
		{
			titleKey = "dialog_impulse_title_premium";
			textKey = "dialog_impulse_message_premium";
		}
		else
		{
			titleKey = "dialog_impulse_title_credits";
			textKey = "dialog_impulse_message_credits";
		}
		
		int amountInPackage = package.rewards.getAmount(type);
		
		title.text = Loc.t(titleKey);
		text.text = Loc.t(textKey,
			"NEEDED", amountNeeded.ToString(),
			"AMOUNT", amountInPackage.ToString(),
			"PRICE", GlobalState.storeManager.getCost(package));
	}

}
