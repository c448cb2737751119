using System;
using System.Collections.Generic;
using UnityEngine;

public class Reward
{
	public enum Type { credits, premium }
	public bool onlyReward(Type type) { throw new NotImplementedException(); }
	public int getAmount(Type type) { throw new NotImplementedException(); }
	public static float getPremiumCreditMultiplier(Player player) { throw new NotImplementedException(); }
	public static float getPremiumXPMultiplier(Player player) { throw new NotImplementedException(); }
}
