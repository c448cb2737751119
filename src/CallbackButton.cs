using System;
using UnityEngine;

public class CallbackButton : MonoBehaviour 
{
    private Action callback;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	public void setCallback(Action cb)
	{
        callback = cb;
    }

    void OnClick()
    {
        callback();
    }
}
