using System;
using System.Collections.Generic;
using UnityEngine;

public class LoadMenu : LoadTask
{
	public LoadMenu(string sceneName) { }
	public override void process() { }
}
