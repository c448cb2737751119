using System;
using System.Collections.Generic;
using UnityEngine;

public class WarningText : MonoBehaviour { public static void showMessage(string msg) { } }
