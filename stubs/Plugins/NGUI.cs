// Stand-in for the NGUI UI kit (early 3.x API, global namespace). Nothing is drawn: widgets keep
// their text, sprite name and colour (no scene sets a size, so theirs is 0); grids lay out their
// children; scroll views move their content; tweens move their objects over time. Only the members
// that src calls.
using UnityEngine;

public class UIWidget : MonoBehaviour   // real NGUI: UIWidget : UIRect : MonoBehaviour
{
    public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
    public float alpha
    {
        get { return color.a; }
        set { Color c = color; c.a = value; color = c; }
    }
    public int width { get; }
    public int height { get; }

    // Corners around the widget's centre, in its own space: bottom-left, top-left, top-right, bottom-right.
    public virtual Vector3[] localCorners
    {
        get
        {
            float x0 = -width * 0.5f, y0 = -height * 0.5f, x1 = x0 + width, y1 = y0 + height;
            return new Vector3[] { new Vector3(x0, y0, 0f), new Vector3(x0, y1, 0f), new Vector3(x1, y1, 0f), new Vector3(x1, y0, 0f) };
        }
    }

    // Nothing is rendered here, so there is no geometry to rebuild.
    public virtual void MarkAsChanged() { }
}

public class UIBasicSprite : UIWidget
{
    public float fillAmount { get; set; } = 1f;
}

public class UISprite : UIBasicSprite
{
    public string spriteName { get; set; }
}

public class UILabel : UIWidget
{
    public string text { get; set; } = "";
}

public class UITexture : UIBasicSprite
{
    public Texture mainTexture { get; set; }
}

public class UIGrid : MonoBehaviour   // real NGUI: UIGrid : UIWidgetContainer
{
    public enum Arrangement { Horizontal, Vertical }
    public Arrangement arrangement;
    public int maxPerLine;
    public float cellWidth;
    public float cellHeight;

    // Places the active children in cells, left to right and top to bottom (columns first when
    // Vertical), starting a new line after maxPerLine cells (0: a single line).
    public void Reposition()
    {
        int x = 0, y = 0;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (!t.gameObject.activeSelf) continue;
            float z = t.localPosition.z;
            t.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, z)
                : new Vector3(cellWidth * y, -cellHeight * x, z);
            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                ++y;
            }
        }
    }
}

// The scroll view moves its own transform, which carries the content.
public class UIScrollView : MonoBehaviour
{
    private bool hasOrigin;
    private Vector3 originPosition;
    private bool pressed;
    private Vector3 lastPointer;

    void Start()
    {
        origin();
    }

    // The position the content started at: the centre of the view.
    internal Vector3 origin()
    {
        if (!hasOrigin)
        {
            hasOrigin = true;
            originPosition = transform.localPosition;
        }
        return originPosition;
    }

    public void ResetPosition()
    {
        transform.localPosition = origin();
    }

    public void MoveRelative(Vector3 relative)
    {
        origin();
        transform.localPosition = transform.localPosition + relative;
    }

    public void Press(bool pressed)
    {
        this.pressed = pressed;
        lastPointer = Input.mousePosition;
    }

    // Follows the pointer while pressed.
    public void Drag()
    {
        if (!pressed) return;
        Vector3 pointer = Input.mousePosition;
        MoveRelative(pointer - lastPointer);
        lastPointer = pointer;
    }
}

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;
}

// Sits on the object whose children are the pages; moves the scroll view above it so that the
// chosen child is at the view's centre.
public class UICenterOnChild : MonoBehaviour
{
    private GameObject centered;

    public GameObject centeredObject { get { return centered; } }

    void Start()
    {
        if (centered == null) recenter();
    }

    public void CenterOn(Transform target)
    {
        centered = target.gameObject;
        UIScrollView view = findScrollView();
        if (view != null) view.transform.localPosition = view.origin() - offsetIn(view.transform, target);
    }

    // Centres on the active child nearest to the view's centre.
    private void recenter()
    {
        UIScrollView view = findScrollView();
        Transform best = null;
        float bestDistance = float.MaxValue;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (!t.gameObject.activeSelf) continue;
            float d = view == null ? i : Vector3.Distance(view.transform.localPosition + offsetIn(view.transform, t), view.origin());
            if (d < bestDistance)
            {
                bestDistance = d;
                best = t;
            }
        }
        if (best != null) CenterOn(best);
    }

    private UIScrollView findScrollView()
    {
        for (Transform t = transform; t != null; t = t.parent)
        {
            UIScrollView view = t.GetComponent<UIScrollView>();
            if (view != null) return view;
        }
        return null;
    }

    // Where target sits inside ancestor (the sum of the local positions in between).
    private static Vector3 offsetIn(Transform ancestor, Transform target)
    {
        Vector3 offset = new Vector3(0f, 0f, 0f);
        for (Transform t = target; t != null && t != ancestor; t = t.parent)
        {
            offset = offset + t.localPosition;
        }
        return offset;
    }
}

public class UIRoot : MonoBehaviour
{
    public int manualHeight;
}

// Plays the tweeners on its own object.
public class UIPlayTween : MonoBehaviour
{
    public void Play(bool forward)
    {
        foreach (UITweener tween in GetComponentsInChildren<UITweener>())
        {
            if (tween.gameObject != gameObject) continue;
            if (forward) tween.PlayForward();
            else tween.PlayReverse();
        }
    }
}

// Runs a factor from 0 to 1 (or back) over duration seconds of real time, so it also plays while
// the game is paused.
public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    private float factor;
    private int direction = 1;
    private bool playing;
    private float lastTime;

    public void PlayForward() { play(1); }
    public void PlayReverse() { play(-1); }

    // Back to the beginning of the current direction.
    public void Reset()
    {
        factor = direction < 0 ? 1f : 0f;
        OnUpdate(factor);
    }

    private void play(int dir)
    {
        direction = dir;
        playing = true;
        lastTime = Time.realtimeSinceStartup;
    }

    void Update()
    {
        if (!playing) return;
        float now = Time.realtimeSinceStartup;
        float step = duration > 0f ? (now - lastTime) / duration : 1f;
        lastTime = now;
        factor = Mathf.Clamp(factor + direction * step, 0f, 1f);
        OnUpdate(factor);
        if (factor == (direction > 0 ? 1f : 0f)) playing = false;
    }

    protected abstract void OnUpdate(float factor);
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void OnUpdate(float factor)
    {
        transform.localPosition = Vector3.Lerp(from, to, factor);
    }
}
