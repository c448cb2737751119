/*
 * The backdrop behind the flight. Each new master path is given a backdrop (the first one keeps
 * the zone of the last flight, if any; later ones change to another unlocked backdrop). The
 * backdrop shown, and kept in GameState for the screens after the flight, is the first path's
 * until loadBackground switches to the backdrop of the path the ship travels.
 */
using UnityEngine;

public class BackgroundController : MonoBehaviour
{
	private string backdrop = string.Empty;
	private string generated = string.Empty;
	private GameObject shown;

	public string newBackdrop()
	{
		Player player = Player.getCurrent();
		string key;
		if (generated.Length == 0 && GameState.backdrop.Length > 0)
		{
			key = GameState.backdrop;
		}
		else if (hasOther(player, generated))
		{
			key = Backdrop.getRandomNewKey(player, generated);
		}
		else
		{
			key = generated;
		}
		generated = key;
		if (backdrop.Length == 0)
		{
			show(key);
		}
		return key;
	}

	public void loadBackground()
	{
		string key = GameSceneController.find().segmentController.getTravelingPath().getBackground();
		if (key != null && key.Length > 0)
		{
			show(key);
		}
	}

	public string getBackdrop()
	{
		return backdrop;
	}

	private void show(string key)
	{
		if (key == backdrop)
		{
			return;
		}
		if (shown != null)
		{
			Destroy(shown);
		}
		shown = Instantiate(Resources.Load("Backgrounds/" + Backdrop.get(key).prefab)) as GameObject;
		shown.transform.parent = transform;
		backdrop = key;
		GameState.backdrop = key;
	}

	private static bool hasOther(Player player, string key)
	{
		foreach (string other in Backdrop.getAllKeys())
		{
			if (other != key && Backdrop.get(other).playerHasUnlocked(player))
			{
				return true;
			}
		}
		return false;
	}
}
