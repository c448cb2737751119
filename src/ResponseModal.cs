using System;
using System.Collections.Generic;
using UnityEngine;

public class ResponseModal : MonoBehaviour
{
	public static void startWaiting() { }
	public static void endWaiting() { }
}
