using System;
using System.Collections.Generic;
using UnityEngine;

public class BackgroundController : MonoBehaviour
{
	public string newBackdrop() { throw new NotImplementedException(); }
	public void loadBackground() { }
	public string getBackdrop() { throw new NotImplementedException(); }
}
