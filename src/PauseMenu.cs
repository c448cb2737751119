using UnityEngine;

public class PauseMenu : GenericDialog
{
	private GameSceneController gameController;

    // Use this for initialization
    void Start()
	{
		gameController = GameSceneController.find();
    }

    // Update is called once per frame
    void Update()
	{
		gameController.pause();
    }

	public override void close()
	{
		gameController.unpause();
        base.close();
	}
}
