using UnityEngine;

public class OkCancelDialog : GenericDialog
{
	public UILabel buttonOkText;
	public CallbackButton buttonOk;
	public UILabel buttonCancel;
	public UILabel text;
	
	// Use this for initialization
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
	}
	
	public void setText(string msg, string okText, string cancelText)
	{
		text.text = msg;
		buttonOkText.text = okText;
		buttonCancel.text = cancelText;
	}
	
	public void setCallback(System.Action cb)
	{
		buttonOk.setCallback(cb);
	}


}
