/*
 * Leaves crew slot selection by clearing the shared flag; ActiveCrewBar reacts to this on its next
 * Update.
 */
using UnityEngine;

public class SelectBackButton : MonoBehaviour 
{
    void OnClick()
    {
        ActiveCrewBar.selectActive = false;
    }
}
