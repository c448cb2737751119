using UnityEngine;

public class ButtonStates: MonoBehaviour 
{
	public UISprite target;
	public string altSprite = "bt_blue_down";
	public string menu;
	float downTime = 0;
    string spriteName;

    // Use this for initialization
    void Start () 
	{
		if (!target)
		{
			target = GetComponent<UISprite>();
		}
        // The original name is captured before doState runs, so it can be restored after the alt
        // sprite has been shown.
        spriteName = target.spriteName;
        doState(false);
	}
	
	void OnPress(bool over)
	{
		doState(over);
	}

	void doState(bool over)
	{
		// A null or empty menu never matches, so the sprite then depends only on whether the
		// button is pressed.
		bool haveTargetMenu = (menu != null && menu.Length > 0);
		bool onTargetMenu = (haveTargetMenu && menu == Menu.loadedMenuName);
		if (over || onTargetMenu)
		{
			target.spriteName = altSprite;
		}
		else
		{
			target.spriteName = spriteName;
		}
	}
}
