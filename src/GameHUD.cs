/*
 * Scales a legacy GUITexture or GUIText to the screen width. Start records the inset, offset and
 * font size, and Update multiplies them by Screen.width / 720. For example, a 1080-wide screen
 * gives 1.5, so a 100-pixel inset becomes 150. Both axes use the width ratio, which keeps
 * proportions. The texture takes precedence when both are present.
 */
using UnityEngine;

public class GameHUD : MonoBehaviour
{

    public const string UI_ROOT_TAG = "UIBasePanel";

    private float startWidth;
    private float startHeight;
    private float startX;
    private float startY;
    private float startSize;

    private float baseScreenWidth = 720f;
    private float baseScreenHieght = 1280f;

    // Use this for initialization
    void Start()
    {
        if (guiTexture)
        {
            startX = guiTexture.pixelInset.x;
            startY = guiTexture.pixelInset.y;
            startWidth = guiTexture.pixelInset.width;
            startHeight = guiTexture.pixelInset.height;
        }
        else if (guiText)
        {
            startX = guiText.pixelOffset.x;
            startY = guiText.pixelOffset.y;
            startSize = guiText.fontSize;
        }
    }

    // Update is called once per frame
    void Update()
    {
        float xMod = Screen.width / baseScreenWidth;

        if (guiTexture)
        {
            Rect rec = new Rect(xMod * startX, xMod * startY, xMod * startWidth, xMod * startHeight);
            guiTexture.pixelInset = rec;

        }
        else if (guiText)
        {
            Vector2 pixelOffset = new Vector2(xMod * startX, xMod * startY);
            guiText.pixelOffset = pixelOffset;
            guiText.fontSize = (int)(xMod * startSize);
        }
    }

    /// <summary>
    /// Broadcasts OnPurchase to the tagged UI root and all its children. Nothing happens if no
    /// object carries the tag.
    /// </summary>
    public static void doOnPurchase()
    {
        GameObject root = GameObject.FindGameObjectWithTag(UI_ROOT_TAG);
        if (root != null)
        {
            root.BroadcastMessage("OnPurchase", SendMessageOptions.DontRequireReceiver);
        }
    }


}
