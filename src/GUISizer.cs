/*
 * Scales the NGUI root up on screens taller than its design height and records that scale factor
 * statically, so any code can read it after Awake. Shorter screens keep the design height and a
 * ratio of 1.
 */
using UnityEngine;

public class GUISizer : MonoBehaviour
{
    private const bool OVERRIDE = false;

    UIRoot root;
    static int fixedSize;
    static int screenSize;
    static float scaleRatio;

    void Awake()
    {
        root = GetComponent<UIRoot>();
        fixedSize = root.manualHeight;
        screenSize = Screen.height;
        if (screenSize > fixedSize)
        {
            root.manualHeight = screenSize;
            // A design height of 640 on a 1280 pixel screen gives a ratio of 2.
            scaleRatio = (float)screenSize / fixedSize;
        }
        else
        {
            scaleRatio = 1;
        }
    }

    public static float getScaleRatio()
    {
        return scaleRatio;
    }
}
