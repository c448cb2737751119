using UnityEngine;

public class DeveloperPanel : MonoBehaviour {

    public GameObject content;

    public const string DEV_MODE = "dev_mode";

    // Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update () {
        Player player = Player.getCurrent();
        content.gameObject.SetActive(player.checkUnlock(DEV_MODE) );
	}
}
