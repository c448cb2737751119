using System;
using System.Collections.Generic;
using UnityEngine;

public class TriggerChain : MonoBehaviour
{
	public bool triggered;
	public bool stepActive;
	public void ExecuteStep() { }
	public void SkipStep() { }
}
