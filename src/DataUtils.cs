using System;
using System.Collections.Generic;
using UnityEngine;

public static class DataUtils
{
	public static string abreviateNumber(float number, int threshold) { throw new NotImplementedException(); }
}
