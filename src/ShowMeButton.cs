/*
 * On click, passes through the loading scene and then opens the scene named by destination.
 */
using UnityEngine;

public class ShowMeButton : MonoBehaviour
{
    public string destination;

    void OnClick()
    {
        GameLoad.loadScene(destination);
    }
}
