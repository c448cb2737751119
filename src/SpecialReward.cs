/*
 * A row of the "reward" table, which the game data loads with the others. Nothing reads its
 * contents.
 */
public class SpecialReward : GameData
{
	public SpecialReward(string id, JSONObject obj) : base(id, obj)
	{
	}
}
