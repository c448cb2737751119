/*
 * Shows the current player's credit balance, refreshed every frame.
 */
using UnityEngine;

public class CreditTracker : MonoBehaviour 
{
	public UILabel text;

	void Start () 
	{
	}

	void Update () 
	{
		text.text = Player.getCurrent().getCredits().ToString();
	}
}
