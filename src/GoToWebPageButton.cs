/*
 * On click, opens the configured url through Unity's URL handler.
 */
using UnityEngine;

public class GoToWebPageButton : MonoBehaviour
{
    public string url;

    void OnClick()
    {
        Application.OpenURL(url);
    }
}
