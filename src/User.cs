/*
 * The account on this device and the owner of the current Player. The player is read from
 * PlayerPrefs, under "player_" plus the user id, when the user is first needed, and persist writes
 * it back there. Logging in is local and succeeds at once; reset starts a new player.
 */
using UnityEngine;

public class User
{
	const string LOCAL_ID = "local";
	const string PLAYER_KEY = "player_";

	private static User current;

	public string id;
	public Player player;
	private bool loggedIn = false;

	private User(string userId)
	{
		id = userId;
		string key = PLAYER_KEY + id;
		if (PlayerPrefs.HasKey(key))
		{
			player = Player.deserialize(PlayerPrefs.GetString(key));
		}
		else
		{
			player = new Player();
		}
	}

	public static User getCurrent()
	{
		if (current == null)
		{
			current = new User(LOCAL_ID);
		}
		return current;
	}

	public void persist()
	{
		PlayerPrefs.SetString(PLAYER_KEY + id, player.serialize());
		PlayerPrefs.Save();
	}

	public void logIn()
	{
		loggedIn = true;
	}

	public bool isLoggedIn()
	{
		return loggedIn;
	}

	public void reset()
	{
		player = new Player();
	}
}
