using System;
using System.Collections.Generic;
using UnityEngine;

public static class GameAudio { public static void playEffect(AudioClip clip) { } }
