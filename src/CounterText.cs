/*
 * Each frame fills the label with the localized pause_progress text. AMOUNT is the player's daily
 * counter named counterName, and TOTAL is max.
 */
using UnityEngine;

public class CounterText : MonoBehaviour 
{
	private UILabel text;
	public string counterName;
	public int max;

	void Start () 
	{
		text = GetComponent<UILabel>();
	}
	
	void Update () 
	{
		text.text = Loc.t("pause_progress", 
            "AMOUNT", Player.getCurrent().getDailyCounter(counterName).ToString(),
		    "TOTAL", max.ToString());
	}
}
