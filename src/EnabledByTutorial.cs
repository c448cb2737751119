using UnityEngine;

public class EnabledByTutorial : MonoBehaviour {

    public Tutorials.Hook tutorial;
    public GameObject target;

	// Update is called once per frame
	void Update () {
        target.SetActive( Tutorials.tutorialComplete(Player.getCurrent(), tutorial));
	}
}
