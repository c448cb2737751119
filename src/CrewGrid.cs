/*
 * Builds the results crew grid with one entry per current crew member. If there are fewer than six
 * members, it may add a store promo tile, then shows the row backgrounds and repositions the grid.
 */
using UnityEngine;

public class CrewGrid : MonoBehaviour {

	public CrewGridEntry entry;
	public UIGrid grid;
	public GameObject firstRowBackground;
	public GameObject secondRowBackground;
	public CrewGridPromo promo;

	// Use this for initialization
	void Awake () {
		string[] members = CrewMember.getCurrentCrew(Player.getCurrent());
		int numMembers = members.Length;
		CrewGridEntry newEntry;
		foreach(string member in members){
			newEntry = Instantiate(entry) as CrewGridEntry;
			newEntry.setCrewMember(member);
			newEntry.transform.parent = grid.transform;
			newEntry.transform.localScale = Vector3.one;
		}
		// The promo appears only when the player has not bought its sale item, and it counts
		// toward the rows.
		if(numMembers < 6 && promo != null) {
			SaleItem item = SaleItem.get(promo.saleItemId);
			if(!item.playerHasPurchased(Player.getCurrent())){
				CrewGridPromo newPromo = Instantiate(promo) as CrewGridPromo;
				newPromo.transform.parent = grid.transform;
				newPromo.transform.localScale = Vector3.one;
				numMembers++;
			}
		}

		// Backgrounds assume three per row: any entry shows the first row, and more than three
		// show the second.
		firstRowBackground.SetActive(numMembers > 0);
		secondRowBackground.SetActive(numMembers > 3);
		grid.Reposition();
	}
}
