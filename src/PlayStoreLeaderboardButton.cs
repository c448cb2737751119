/*
 * Button that shows its active or inactive object depending on Play Game Services sign-in, polled
 * every frame. On click it runs the configured action when signed in, or starts sign-in otherwise.
 */
using UnityEngine;
public class PlayStoreLeaderboardButton : MonoBehaviour
{
	public enum ButtonAction
	{
		SignOut,
		Leaderboard,
		Cheevos
	}

	public PlayStoreLeaderboardButton.ButtonAction action;

	public GameObject active;

	public GameObject inactive;

	private void Start()
	{
	}

	private void Update()
	{
		// Polled every frame so the display follows sign-in or sign-out without an event.
		bool connected = GooglePlayServicesClient.isConnected();
		if (this.active != null)
		{
			this.active.SetActive(connected);
		}
		if (this.inactive != null)
		{
			this.inactive.SetActive(!connected);
		}
	}

	/// <summary>
	/// When signed out, every action, SignOut included, only calls connect.
	/// </summary>
	private void OnClick()
	{
		if (GooglePlayServicesClient.isConnected())
		{
			switch (this.action)
			{
			case PlayStoreLeaderboardButton.ButtonAction.SignOut:
				GooglePlayServicesClient.logOut();
				break;
			case PlayStoreLeaderboardButton.ButtonAction.Leaderboard:
				GooglePlayServicesClient.showLeaderboards();
				break;
			case PlayStoreLeaderboardButton.ButtonAction.Cheevos:
				GooglePlayServicesClient.showCheevos();
				break;
			}
		}
		else
		{
			GooglePlayServicesClient.connect();
		}
	}

	private void updateDisplay()
	{
	}
}
