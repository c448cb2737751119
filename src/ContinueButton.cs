/*
 * Shows the continue cost. On click it freezes the continue dialog's countdown and tries to spend
 * that premium amount; only on success does it continue the game and close the dialog.
 */
using UnityEngine;

public class ContinueButton : MonoBehaviour 
{
	public UILabel costText;
    public OkDialog okDialog = null;
    public ContinueDialog continueDialog;

	// Use this for initialization
	void Start () 
	{
		costText.text = GameState.getContinueCost().ToString();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	void OnClick()
	{
        // Counting stays stopped even if the purchase check fails.
        continueDialog.stopCounting();
        if (Economy.impulseCheckPremium(Player.getCurrent(), GameState.getContinueCost()))
        {
            GameState.doContinue();
            continueDialog.doContinue();
        }
    }
}
