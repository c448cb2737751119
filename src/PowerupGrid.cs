/*
 * Creates one PowerupDisplay per powerup key under this object's UIGrid, stored by powerup id.
 * Each frame it shows only the active powerups and repositions the grid, so visible icons close up
 * without gaps.
 */
using UnityEngine;
using System.Collections.Generic;

public class PowerupGrid : MonoBehaviour {

    public PowerupDisplay entry;

    UIGrid grid;

    Dictionary<string, PowerupDisplay> icons;

	// Use this for initialization
	void Start () 
    {
        grid = GetComponent<UIGrid>();

        icons = new Dictionary<string, PowerupDisplay>();

        Player player = Player.getCurrent();

        string[] keys = Powerup.getAllKeys();

        foreach (string key in keys)
        {
            Powerup power = Powerup.get(key);

            PowerupDisplay newEntry = Instantiate(entry) as PowerupDisplay;
            newEntry.transform.parent = grid.transform;
            newEntry.transform.localScale = Vector3.one;

            newEntry.setPowerup(power);

            icons[power.id] = newEntry;
        }

        grid.Reposition();
	}
	
	// Update is called once per frame
	void Update () 
    {
        bool active = false;

        foreach (KeyValuePair<string, PowerupDisplay> pair in icons)
        {
            active = GameState.isPowerupActive(pair.Key);

            pair.Value.gameObject.SetActive(active);
        }

        grid.Reposition();
	}
}
