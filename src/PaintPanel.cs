/*
 * Drives the ship paint screen: Start clones one swatch per ShipColor key into the grid, and each
 * swatch reports clicks back through selectColor. Selecting, changing tab, buying and changing
 * ship only set requireUpdate, so Update redraws at most once per frame through updateDisplay.
 * That redraw repaints the carousel model, refreshes both colour previews and every swatch, and
 * toggles the locked or unlocked content. Unpurchased colours open the buy widget, and a
 * successful buyColor reuses selectColor with fromPurchase true so only the purchase sound plays.
 */
using UnityEngine;
using System.Collections.Generic;

public class PaintPanel : MonoBehaviour {

	public UIGrid swatchGrid;
	public PaintSwatch swatch;
	public ShipCarousel carousel;
	public GameObject tab1;
	public GameObject tab2;
	public UISprite primaryColor;
	public UISprite secondaryColor;
	public GameObject lockedContent;
	public GameObject unlockedContent;
	public AudioClip buyPaintSound;
	public AudioClip usePaintSound;
	
	public BuyColorWidget buyColorWidget;
	
	public enum Tab {Primary, Secondary};
	
	private Tab currentTab;
	
	private List<PaintSwatch> swatches;
	
	private Spaceship currentShip;
	
	/// <summary>
	/// Starts true so the first Update sets the tab highlights even before any ship is chosen.
	/// </summary>
	private bool requireUpdate = true;
	
	// Use this for initialization
	void Start () {
		
		swatches = new List<PaintSwatch>();
		
		string[] keys = ShipColor.getAllKeys();
		
		for(int i = 0; i < keys.Length; i++) {
		
			ShipColor c = ShipColor.get(keys[i]);
			
			PaintSwatch s = Instantiate(swatch) as PaintSwatch;
			s.transform.parent = swatchGrid.transform;
			// Gives each clone a name from its key index, e.g. color_0, color_1.
			s.name = "color_" + i;
			// Reparenting keeps world scale, so local scale is reset to keep swatches at their
			// prefab size inside the grid.
			s.transform.localScale = Vector3.one;
			
			s.setColor(c);
			s.setPaintPanel(this);
			
			swatches.Add(s);
			
		
		}
		
		swatchGrid.Reposition();
		
		buyColorWidget.gameObject.SetActive(false);
	
	}
	
	void Update () {
		if(requireUpdate) {
			updateDisplay();
			requireUpdate = false;
		}
	}
	
	void updateDisplay() {
		
		Player p = Player.getCurrent();
		
		tab1.SetActive(currentTab == Tab.Primary);
		tab2.SetActive(currentTab == Tab.Secondary);
		
		// Until ChangeShip supplies a ship, only the tab objects are refreshed.
		if(currentShip != null) {
		
			ShipPainter.paintPrimary(p, currentShip, carousel.currentShipModel());
			ShipPainter.paintSecondary(p, currentShip, carousel.currentShipModel());
			
			primaryColor.color = ShipPainter.getPrimaryColor(p, currentShip);
			secondaryColor.color = ShipPainter.getSecondaryColor(p, currentShip);
			
			// Update swatches
			foreach(PaintSwatch s in swatches) {
				s.updateDisplay(currentShip, currentTab);
			}
			
			bool hasship = currentShip.playerHasShip(p);
			
			unlockedContent.SetActive(hasship);
			lockedContent.SetActive(!hasship);
		
		}
		
	
	}
	
	public void selectColor(PaintSwatch swatch, bool fromPurchase=false) {

		ShipColor c = swatch.getColor();
		
		Player p = Player.getCurrent();
		
		if(c.playerHasPurchased(p)) {
		
			string key = "ColorPrimary";
			if(currentTab == Tab.Primary) {
				key = "ColorPrimary";
				currentShip.setPrimaryColor(p, c);
			}
			else if(currentTab == Tab.Secondary) {
				key = "ColorSecondary";
				currentShip.setSecondaryColor(p, c);
			}
			
			// Saves the new colour assignment as soon as it is stored on the ship.
			User.getCurrent().persist();
			
			requireUpdate = true;
			
			if(!fromPurchase) GameAudio.playEffect(usePaintSound);
			
			buyColorWidget.gameObject.SetActive(false);
			
		}
		else {
		
			buyColorWidget.setSwatch(swatch);
			buyColorWidget.gameObject.SetActive(true);
			
		}
		
				
	}
	
	public void setTab(Tab tab) {
		
		currentTab = tab;
		
		requireUpdate = true;
		
	}
	
	public void buyColor(PaintSwatch swatch) {
		
		ShipColor c = swatch.getColor();
		
		Player p = Player.getCurrent();
		
		// The colour is granted and applied only when the premium check passes; otherwise the buy
		// widget stays open.
		if(Economy.impulseCheckPremium(p, c.cost)) {
			
			c.playerPurchase(p);
			
			buyColorWidget.gameObject.SetActive(false);
			
			requireUpdate = true;
			
			selectColor(swatch, true);
			
			GameAudio.playEffect(buyPaintSound);
		}
		
		// Persists whether or not the purchase went through.
		User.getCurrent().persist();
		
	}
	
	/// <summary>
	/// Looks the ship up by id and defers the repaint to the next Update.
	/// </summary>
	void ChangeShip(string id) {
		currentShip = Spaceship.get(id);
		requireUpdate = true;
	}
	
}
