using System;
using System.Collections.Generic;
using UnityEngine;

public class LoadFacebook : LoadTask { public override void process() { } }
