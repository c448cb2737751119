using System;
using System.Collections.Generic;
using UnityEngine;

public class CounterJob : IJob
{
	public enum Type { none, deliver_cargo }
	public CounterJob(Type type) { }
	public string getTypeString() { throw new NotImplementedException(); }
	public float getGameProgress() { throw new NotImplementedException(); }
	public bool canAutoComplete() { throw new NotImplementedException(); }
}
