/*
 * On start, copies the inspector flags into the static tutorial and login settings that other code
 * reads, then logs the login flag.
 */
using UnityEngine;

public class EnableSaving : MonoBehaviour
{
    public bool resetPlayer = false;
    public bool tutorialsOn = true;
    public bool loadPlayer = true;
    public bool playIntroTutorial = true;

    void Start()
    {
        GlobalState.enableTutorials = tutorialsOn;
		GlobalState.playIntroTutorial = playIntroTutorial;
        LoadUser.doLogin = loadPlayer;
        LoadUser.resetOnLoad = resetPlayer;
        Debug.Log(LoadUser.doLogin);
    }
}
