using UnityEngine;

public class CloseButton : MonoBehaviour 
{
	public GenericDialog dialog;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	void OnClick()
	{
		dialog.close();
	}
}
