/*
 * Load task that sets up the platform services: Play Game Services for achievements
 * (GlobalState.cheevos) and the native client for rating and notifications
 * (GlobalState.platformClient).
 */
public class LoadPlatform : LoadTask
{
	public override void process()
	{
		GlobalState.cheevos = new GooglePlayServicesClient();
		GlobalState.platformClient = new GoogleGameClient();
		new UnityEngine.GameObject("AdManager").AddComponent<AdManager>();
		complete = true;
	}
}
