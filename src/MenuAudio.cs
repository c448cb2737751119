using System;
using System.Collections.Generic;
using UnityEngine;

public static class MenuAudio { public static AudioClip navigationButton; }
