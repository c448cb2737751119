using UnityEngine;

public class RateUsDialog : GenericDialog
{
	public const string RATE_US_SEEN = "rate_us_seen";
	public const string RATE_US_NO_THANKS = "rate_us_no_thanks";
	public const string RATE_US_CLICKED = "rate_us_clicked_";
    public const string RATE_US_VERSION = "1.0";
    public const int REQUIRED_FLIGHTS = 5;
	public CallbackButton buttonOk;
    public CallbackButton buttonNever;
	private static bool displayable = false;

    // Use this for initialization
    void Start()
	{
        buttonOk.setCallback(onRateMe);
        buttonNever.setCallback(onNever);
        displayable = false;
    }
	
	private void onRateMe()
	{
		if (GlobalState.platformClient != null)
		{
			Player player = Player.getCurrent();
            player.setUnlock(RATE_US_CLICKED + RATE_US_VERSION, true);
            GlobalState.platformClient.showRateMe();
        }
    }

    private void onNever()
	{
		Player player = Player.getCurrent();
		player.setUnlock(RATE_US_NO_THANKS, true);
    }

    public static bool tryShow()
	{
        bool displayed = false;
        if (displayable)
		{
			// Record that it has been shown
			Player player = Player.getCurrent();
			player.setDailyCounter(RATE_US_SEEN, 1);
			
            // Display the rate us dialog
            RateUsDialog rateUs = Instantiate(PrefabDefines.instance.rateUsDialog) as RateUsDialog;
            show(rateUs);
            displayed = true;
        }
		
        return displayed;
    }
	
	/**
	 * Checks to see if the player is eligible to see this dialog
	 * and remembers it.  This allows the dialog to be shown later
	 * when the player progesses onto another page, and this is the
	 * only game-play opportunity.
	 */
	public static void markDisplayable()
	{
		Player player = Player.getCurrent();
        displayable = player.getCounter("flight_count") >= REQUIRED_FLIGHTS
            && !player.checkUnlock(RATE_US_CLICKED + RATE_US_VERSION)
            && player.getDailyCounter(RATE_US_SEEN) < 1
            && !player.checkUnlock(RATE_US_NO_THANKS);
	}
}
