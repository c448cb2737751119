/*
 * Toggle for the left-handed setting held in GlobalState. A click flips it, saves settings and
 * swaps the active and inactive objects; Start syncs the display to the stored value.
 */
using UnityEngine;

public class LeftyModeButton : MonoBehaviour
{
    public GameObject activeState;
    public GameObject inactiveState;

    void Start()
    {
        updateDisp();
    }

    void Update()
    {

    }

    void OnClick()
    {
        GlobalState.leftyMode = !GlobalState.leftyMode;
        GlobalState.saveSettings();
        updateDisp();
    }

    bool getState()
    {
        return GlobalState.leftyMode;
    }

    void updateDisp()
    {
        bool active = getState();
        activeState.SetActive(active);
        inactiveState.SetActive(!active);
    }
}
