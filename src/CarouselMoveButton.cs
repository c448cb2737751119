/*
 * Steps a carousel forward or back on click. Each frame it hides its sprite when the carousel is
 * already at the end it would move toward.
 */
using UnityEngine;

public class CarouselMoveButton : MonoBehaviour 
{
	public enum Direction { Next, Previous };

	public Direction dir;
	public BaseCarousel carousel;
	public UISprite display;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
        GetComponent<UIWidget>().MarkAsChanged();
        // Next hides the arrow at the last panel, and Previous hides it at the first.
        if (dir == Direction.Next)
		{
			display.enabled = !carousel.atEnd();
		}
		else
		{
			display.enabled = !carousel.atStart();
		}
	}
	
	void OnClick()
	{
		if (dir == Direction.Next)
		{
			carousel.nextPanel();
		}
		else
		{
			carousel.previousPanel();
		}
	}
}
