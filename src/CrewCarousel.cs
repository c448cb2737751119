/*
 * Builds one CrewPanel per crew key, placed side by side one UI width apart, and tells the
 * ActiveCrewBar whenever the centered panel changes. UICenterOnChild decides which panel is
 * centered; Update reacts to that, and nextPanel and previousPanel only ask it to center a
 * neighbor. The root UpdatePanel broadcast also reaches this class, which re-sends the current
 * crew id to the bar.
 */
using UnityEngine;
using System.Collections.Generic;

public class CrewCarousel : BaseCarousel
{
	public UICenterOnChild selectedPanel;
	public UIScrollView scrollView;
	public ActiveCrewBar activeCrew;
	public CrewPanel panel;
	public float spacing;
	private CrewPanel activePanel = null;
	private string currentCrew;
	private List<CrewPanel> panels;

	void Start()
	{
		panels = new List<CrewPanel>();
		// This overrides the inspector value so that each panel is one UI width apart. For
		// example, a width of 1024 puts panel 3 at x 3072.
		spacing = UIUtils.getUIWidth();
		string[] allCrew = CrewMember.getAllKeys();
		for (int i = 0; i < allCrew.Length; ++i)
		{
			CrewPanel newPanel = Instantiate(panel) as CrewPanel;
			newPanel.setCharacter(allCrew[i]);
			newPanel.transform.parent = transform;
			newPanel.transform.localScale = Vector3.one;
			newPanel.transform.localPosition = new Vector3(i*spacing, 0, 0);
			
			// allow drag scroll
			UIDragScrollView scrollComp = newPanel.GetComponent<UIDragScrollView>();
			// Drags on a panel are passed to the shared scroll view.
			scrollComp.scrollView = scrollView;
			
			panels.Add(newPanel);
		}

		// An empty key list would throw here.
		currentCrew = allCrew[0];
		// Nothing is centered yet, so the search in changePanel falls back to index 0 and the
		// first panel is centered.
		changePanel(0);

        transform.root.BroadcastMessage("UpdatePanel");
    }

	void Update()
	{
		GameObject centered = selectedPanel.centeredObject;
		if (centered != null)
		{
			CrewPanel selected = centered.GetComponent<CrewPanel>();
			// The bar is notified only when the centered panel changes, not every frame.
			if (activePanel != selected)
			{
				activePanel = selected;
				currentCrew = activePanel.getCrew();
				activeCrew.ChangeCrew(currentCrew);
			}
		}


	}
 
	private void UpdatePanel()
	{
		activeCrew.ChangeCrew(currentCrew);
	}

    public override void nextPanel()
    {
        changePanel(1);
    }

	public override void previousPanel()
	{
		changePanel(-1);
	}

    /// <summary>
    /// This stays false until Update has set activePanel.
    /// </summary>
    public override bool atStart()
    {
        return panels[0] == activePanel;
    }

    public override bool atEnd()
    {
        return panels[panels.Count-1] == activePanel;
    }

    private void changePanel(int amt)
    {
        GameObject centered = selectedPanel.centeredObject;
        // If the centered object is not found, the search falls back to index 0.
        int cur = 0;
        for (int i = 0; i < panels.Count; i++)
        {
            CrewPanel p = panels[i];
            if (p.gameObject == centered)
            {
                cur = i;
                break;
            }
        }
        // The index is clamped, so stepping past either end re-centers the end panel. For example,
        // with 5 panels, cur 4 and amt 1, next is 4.
        int next = Mathf.Clamp(cur + amt, 0, panels.Count - 1);
        selectedPanel.CenterOn(panels[next].transform);
    }

    public string getCurrentMember()
    {
        return currentCrew;
    }
}
