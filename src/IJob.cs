using System;
using System.Collections.Generic;
using UnityEngine;

public interface IJob
{
	string getTypeString();
	float getGameProgress();
	bool canAutoComplete();
}
