/*
 * Shows the held and maximum cargo counts, and slides a background panel out to fit the cargo
 * grid.
 */
using UnityEngine;

public class CargoWidget : MonoBehaviour {

    public UILabel cargoAmount;
    public GameObject slidingBackground;

    public float slideAmount = 150;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        cargoAmount.text = Loc.t("hud_cargo", "AMOUNT", CargoHolder.getAmount().ToString(), "TOTAL", GameState.maxCargo.ToString());
	}

    void FlightStart()
    {
        // The grid has two slots per row. For example, maxCargo 5 gives ceil(2.5) = 3 rows, so the
        // default slideAmount of 150 moves the panel 450 units, to the left in lefty mode. The
        // shift is added to the current position, not to a stored start.
        float amount = Mathf.Ceil(GameState.maxCargo / 2f);

        float dir = 1;

        if (GlobalState.leftyMode)
        {
            dir = -1;

            slidingBackground.transform.localPosition = new Vector3(-slidingBackground.transform.localPosition.x, slidingBackground.transform.localPosition.y, slidingBackground.transform.localPosition.z);
            slidingBackground.transform.localScale = new Vector3(-slidingBackground.transform.localScale.x, slidingBackground.transform.localScale.y, slidingBackground.transform.localScale.z);
        }

        slidingBackground.transform.localPosition = slidingBackground.transform.localPosition + (dir * amount * slideAmount * Vector3.right);
    }
}
