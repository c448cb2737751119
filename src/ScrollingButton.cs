/*
 * Lets drags that start on this button scroll the nearest UIScrollView ancestor, which is found
 * once in Start. It forwards press events, and drag events while pressed.
 */
using UnityEngine;

public class ScrollingButton : MonoBehaviour 
{
	private UIScrollView scroller = null;
	private bool scrolling = false;
	void Start () 
	{
		Transform t = transform.parent;
		while (t != null)
		{
			UIScrollView cand = t.GetComponent<UIScrollView>();
			if (cand != null)
			{
				scroller = cand;
				break;
			}
			t = t.parent;
		}
	}

	void OnPress(bool isPressed)
	{
		scrolling = isPressed;
		if (scroller != null)
		{
			scroller.Press(isPressed);
		}
	}

	void OnDrag()
	{
		// Drags after release are ignored.
		if (scroller != null && scrolling)
		{
			scroller.Drag();
		}
	}
}
