using UnityEngine;

public class PowerupCarousel : MonoBehaviour {

	public PowerupBar bar;
	public UIGrid grid;

	// Use this for initialization
	void Start () {
		string[] ids = Powerup.getAllKeys();
		foreach(string id in ids){
			PowerupBar b = (PowerupBar) Instantiate(bar);
			b.transform.parent = grid.transform;
			b.transform.localScale = Vector3.one;
			b.SetId(id);
		}
		grid.Reposition();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
