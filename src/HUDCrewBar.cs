/*
 * Builds one crew entry per crew key under a grid when FlightStart runs, then each frame shows
 * only the entries that report themselves active, either because the crew member is active or
 * because their bonus is running, and repositions the grid.
 */
using UnityEngine;
using System.Collections.Generic;

public class HUDCrewBar : MonoBehaviour {

    public HUDCrewEntry entry;

    public UIGrid grid;

    List<HUDCrewEntry> entries = new List<HUDCrewEntry>();

	// Use this for initialization
	void Start () {
	
	}

    void FlightStart () 
    {
        entries = new List<HUDCrewEntry>();

        string[] keys = CrewMember.getAllKeys();

        int idx = 0;
        foreach (string key in keys)
        {
            HUDCrewEntry newEntry = Instantiate(entry) as HUDCrewEntry;
            newEntry.transform.parent = grid.transform;
            newEntry.transform.localScale = Vector3.one;
            newEntry.transform.localPosition = Vector3.zero;

            CrewMember crew = CrewMember.get(key);

            if (crew.isActive())
            {
                // Names start with "a" for active crew and "z" for the rest, so active crew come
                // first wherever children are sorted by name.
                newEntry.name = "aentry" + idx;
            }
            else
            {
                newEntry.name = "zentry" + idx;
            }

            newEntry.setCrew(key);

            entries.Add(newEntry);
            idx++;
        }

        idx = 0;

        grid.Reposition();
    }

	// Update is called once per frame
	void Update () 
    {
        bool reposition = false;
        foreach (HUDCrewEntry entry in entries)
        {
            bool shouldBeActive = entry.isActive();

            if (entry.gameObject.activeSelf != shouldBeActive)
            {
                entry.gameObject.SetActive(shouldBeActive);
                reposition = true;
            }
        }

        grid.Reposition();
	}
}
