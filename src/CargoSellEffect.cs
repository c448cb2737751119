using System;
using System.Collections.Generic;
using UnityEngine;

public class CargoSellEffect : MonoBehaviour
{
	public void addContent(int value) { }
}
