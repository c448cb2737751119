using System;
using System.Collections.Generic;
using UnityEngine;

public interface IAdNetwork
{
	void showAd();
	void moreApps();
}
