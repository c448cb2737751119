using System;
using System.Collections.Generic;
using UnityEngine;

public class SocialStatusText : MonoBehaviour { public static string errorText; }
