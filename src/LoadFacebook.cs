/*
 * Load task that creates the Facebook client, keeps it in GlobalState.fb and starts the SDK. It
 * is complete once the SDK reports that it is initialized.
 */
public class LoadFacebook : LoadTask
{
	private bool started = false;

	public override void process()
	{
		if (!started)
		{
			LeaderboardManager.create();
			GlobalState.leaderboardManager.setData(new FBApp42Leaderboard());
			GlobalState.fb = new FBSocialClient();
			GlobalState.fb.initialize();
			started = true;
		}
		complete = GlobalState.fb.isInitialized();
	}
}
