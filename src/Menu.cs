/*
 * Registers itself as the one loaded menu, destroying any earlier one. Each frame it shows a
 * queued on-load dialog once, then sets the flight scene's player ship visibility and sends it the
 * selected ship.
 */
using UnityEngine;

public class Menu : MonoBehaviour {

	public static string loadedMenuName;
	public static Menu loadedMenu;
	public string sceneName;
	public bool showPlayerShip = true;
	public static GenericDialog onLoadDialog;

	private void Awake(){
		if(loadedMenu != null){
			Destroy(loadedMenu.gameObject);
		}
		loadedMenuName = sceneName;
		loadedMenu = this;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(onLoadDialog != null){
			GenericDialog d = (GenericDialog) Instantiate(onLoadDialog);
			GenericDialog.show(d);
			// Clearing the field makes the queued dialog appear only once.
			onLoadDialog = null;
		}

		GameSceneController flightScene = GameSceneController.find();
		if(flightScene != null){
			Player current = Player.getCurrent();
			flightScene.player.spaceship.gameObject.SetActive(showPlayerShip);
			flightScene.player.BroadcastMessage("ChangeShip", current.getSelectedShip(), SendMessageOptions.DontRequireReceiver);
		}
	}
}
