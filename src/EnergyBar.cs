/*
 * Shows energy as a row of ticks. A block of maxEnergy ticks is visible and the lowest `energy` of
 * them are full. The sprite for all ticks depends on the energy level.
 */
using UnityEngine;

public class EnergyBar : MonoBehaviour
{
    public int mediumEnergyThreshold = 3;
    public int lowEnergyThreshold = 1;

    public float emptyAlpha = 0.4f;

    public string highEnergySpriteName;
    public string mediumEnergySpriteName;
    public string lowEnergySpriteName;

    UISprite[] ticks;
    public UIGrid grid;

    float bgBaseHeight;

    // Use this for initialization
    void Start ()
    {
        ticks = grid.transform.GetComponentsInChildren<UISprite>();
	}
	
	// Update is called once per frame
	void Update ()
    {
        int slots = ticks.Length;

        int maxEnergy = (int)GameState.maxEnergy;
        int energy = (int)GameState.energy;

        // For example, with 10 ticks, maxEnergy 4 and energy 3, the block ends before index 5 + 2
        // = 7. Indices 3 to 6 are visible, 4 to 6 are full, and index 3 shows at emptyAlpha.
        int ticksStartAt = (slots / 2) + (maxEnergy / 2);

        UISprite tick;
        bool valid;
        bool active;

        string baseSprite;

        // These checks use the float energy, so with the default thresholds any value below 2
        // picks the low sprite and any value below 4 picks the medium sprite.
        if (GameState.energy < lowEnergyThreshold + 1)
        {
            baseSprite = lowEnergySpriteName;
        }
        else if (GameState.energy < mediumEnergyThreshold+1)
        {
            baseSprite = mediumEnergySpriteName;
        }
        else
        {
            baseSprite = highEnergySpriteName;
        }

        for (int i = 0; i < slots; i++)
        {
            tick = ticks[i];
            valid = (i >= (ticksStartAt - maxEnergy)) && (i < ticksStartAt);
            active = (i >= (ticksStartAt - energy)) && (i < ticksStartAt);

            tick.alpha = active ? 1 : emptyAlpha;
            tick.spriteName = baseSprite;
            
            // Every tick is hidden while shooting is disabled.
            valid = valid && Weapon.shootingEnabled;
            tick.gameObject.SetActive(valid);
        }
    }
}
