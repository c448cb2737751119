using System;
using System.Collections.Generic;
using UnityEngine;

public class LoadPlatform : LoadTask { public override void process() { } }
