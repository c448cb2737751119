/*
 * On click, logs the click and closes the assigned pause menu.
 */
using UnityEngine;

public class UnpauseButton : MonoBehaviour
{
    public PauseMenu pauseMenu;

    void Start()
    {

    }

    void Update()
    {

    }

    void OnClick()
    {
        Debug.Log("Unpause Clicked");
        pauseMenu.close();
    }
}
