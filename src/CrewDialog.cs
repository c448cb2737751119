using UnityEngine;

public class CrewDialog : GenericDialog
{
	public UILabel button;
	public UILabel text;
    public UISprite portrait;
    public CallbackButton buttonOk;

    // Use this for initialization
    void Start()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
	}

    public void setText(string msg, string sprite)
	{
		text.text = msg;
        portrait.spriteName = sprite;
    }

    public void setCallback(System.Action cb)
    {
        buttonOk.setCallback(cb);
    }
}
