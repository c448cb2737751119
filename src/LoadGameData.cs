/*
 * Load task that reads every game data table into memory.
 */
public class LoadGameData : LoadTask
{
	public override void process()
	{
		GameData.load();
		complete = true;
	}
}
