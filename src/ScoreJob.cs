using System;
using System.Collections.Generic;
using UnityEngine;

public class ScoreJob : IJob { public string getTypeString() { throw new NotImplementedException(); } public float getGameProgress() { throw new NotImplementedException(); } public bool canAutoComplete() { throw new NotImplementedException(); } }
