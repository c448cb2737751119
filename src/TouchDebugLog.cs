using System;
using System.Collections.Generic;
using UnityEngine;

public class TouchDebugLog : MonoBehaviour { public static string moveText; }
