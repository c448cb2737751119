using System;
using System.Collections.Generic;
using UnityEngine;

public class User
{
	public static User getCurrent() { throw new NotImplementedException(); }
	public void persist() { }
	public void logIn() { }
	public bool isLoggedIn() { throw new NotImplementedException(); }
	public void reset() { }
}
