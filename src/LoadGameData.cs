using System;
using System.Collections.Generic;
using UnityEngine;

public class LoadGameData : LoadTask { public override void process() { } }
