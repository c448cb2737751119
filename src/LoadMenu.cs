/*
 * Load task that adds the given menu scene to the loaded level, as the menu buttons do. It is
 * complete once the scene is loaded.
 */
using UnityEngine;

public class LoadMenu : LoadTask
{
	private string sceneName;
	private AsyncOperation loading;

	public LoadMenu(string sceneName)
	{
		this.sceneName = sceneName;
	}

	public override void process()
	{
		if (loading == null)
		{
			loading = Application.LoadLevelAdditiveAsync(sceneName);
		}
		complete = loading.isDone;
	}
}
