using UnityEngine;

public class ChangeSceneButton : MonoBehaviour 
{
	public string sceneName;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void OnClick()
	{
		Time.timeScale = 1;
		
		Track.instance.visitMenu(sceneName);
		Application.LoadLevelAdditive(sceneName);
		GameAudio.playEffect(MenuAudio.navigationButton);
	}
}
