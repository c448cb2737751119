using System;
using System.Collections.Generic;
using UnityEngine;

public class MetagameCounterJob : IJob
{
	public enum Type { none, levelup_crew }
	public MetagameCounterJob(Type type) { }
	public bool shouldCreditJob(Type type) { throw new NotImplementedException(); }
	public string getTypeString() { throw new NotImplementedException(); }
	public float getGameProgress() { throw new NotImplementedException(); }
	public bool canAutoComplete() { throw new NotImplementedException(); }
}
