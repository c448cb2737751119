using UnityEngine;

public class OkDialog : GenericDialog
{
	public UILabel button;
	public UILabel text;

    // Use this for initialization
    void Start()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
	}

    public void setText(string msg, string buttonText)
	{
		text.text = msg;
		button.text = buttonText;
    }
}
