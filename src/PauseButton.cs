using UnityEngine;

public class PauseButton : MonoBehaviour {

    public PauseMenu pauseMenu;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnClick()
    {
        Debug.Log("Pause Clicked");

        if (!GameSceneController.find().isPaused())
        {
            PauseMenu menu = Instantiate(pauseMenu) as PauseMenu;
            GenericDialog.show(menu);
            Track.instance.visitMenu("pause");
        }
    }
}
