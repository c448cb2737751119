using System;
using System.Collections.Generic;
using UnityEngine;

public class LoadManager
{
	public void addTask(LoadTask task) { }
	public void update() { }
	public bool isComplete() { throw new NotImplementedException(); }
}
