using System;
using System.Collections.Generic;
using UnityEngine;

public class ToggledHUDElement : MonoBehaviour { public static void setToggle(string toggleName, bool enabled) { } }
