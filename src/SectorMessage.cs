using System;
using System.Collections.Generic;
using UnityEngine;

public class SectorMessage : MonoBehaviour { public static void Display(string name, int galaxyNumber) { } }
