// Group (b): NGUI UI kit (Tasharen). Global namespace, as in NGUI 3.x.
// Base classes follow NGUI's real hierarchy where usage does not contradict it.
using System;
using UnityEngine;

public class UIWidget : MonoBehaviour   // real NGUI: UIWidget : UIRect : MonoBehaviour
{
    public Color color { get; set; }
    public float alpha { get; set; }
    public int width { get; set; }
    public int height { get; set; }
    public virtual Vector3[] localCorners { get { throw new NotImplementedException(); } }
    public virtual void MarkAsChanged() { }
}

public class UIBasicSprite : UIWidget
{
    public float fillAmount { get; set; }
}

public class UISprite : UIBasicSprite
{
    public string spriteName { get; set; }
}

public class UILabel : UIWidget
{
    public string text { get; set; }
}

public class UITexture : UIBasicSprite
{
    public Texture mainTexture { get; set; }   // real NGUI: override of UIWidget.mainTexture
}

public class UIGrid : MonoBehaviour   // real NGUI: UIGrid : UIWidgetContainer
{
    public enum Arrangement { Horizontal, Vertical }
    public Arrangement arrangement;
    public int maxPerLine;
    public float cellWidth;
    public float cellHeight;
    public void Reposition() { }
}

public class UIScrollView : MonoBehaviour
{
    public void ResetPosition() { }
    public void MoveRelative(Vector3 relative) { }
    public void Press(bool pressed) { }
    public void Drag() { }
}

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;
}

public class UICenterOnChild : MonoBehaviour
{
    public GameObject centeredObject { get { throw new NotImplementedException(); } }
    public void CenterOn(Transform target) { }
}

public class UIRoot : MonoBehaviour
{
    public int manualHeight;
}

public class UIPlayTween : MonoBehaviour
{
    public void Play(bool forward) { }
}

public abstract class UITweener : MonoBehaviour
{
    public void PlayForward() { }
    public void PlayReverse() { }
    public void Reset() { }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;
}
