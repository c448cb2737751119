/*
 * Shows one colour choice: updateDisplay records the ship and tab, tints the sprite, and flags
 * default and locked colours, while OnClick forwards to the panel only when the player owns the
 * ship.
 */
using UnityEngine;

public class PaintSwatch : MonoBehaviour {
	
	public UISprite sprite;
	public UILabel defaultLabel;
	public UISprite lockIcon;

	public float fadeAmount = 0.5f;
	
	private PaintPanel paintPanel;
	
	private ShipColor color;
	
	private Spaceship ship;
	
	private PaintPanel.Tab tab;
	
	void Start () {
		
	}
	
	public void setPaintPanel(PaintPanel panel) {
		paintPanel = panel;
	}
	
	public void setColor(ShipColor c) {
		color = c;
		
	}
	
	public ShipColor getColor() {
		return color;
	}
	
	public void updateDisplay(Spaceship s, PaintPanel.Tab t) {
		
		ship = s;
		tab = t;
		
		Player p = Player.getCurrent();
		
		Color col = color.toColor();
		
		// The default colour shows the ship's own default for the current tab instead of its
		// stored value.
		if(color.id == "default") {
			
			if(tab == PaintPanel.Tab.Primary) {
				col = ship.getDefaultPrimaryColor();
			}
			else {
				col = ship.getDefaultSecondaryColor();
			}
			
			defaultLabel.gameObject.SetActive(true);
			
		}
		else {
			defaultLabel.gameObject.SetActive(false);
		}
		
		lockIcon.gameObject.SetActive(!color.playerHasPurchased(p));
		
		// Swatches for ships the player lacks are drawn at fadeAmount opacity, 0.5 unless changed
		// in the inspector.
		float alpha = ship.playerHasShip(p) ? 1f : fadeAmount;
		
		col = new Color(col.r, col.g, col.b, alpha);
		
		sprite.color = col;
		
	}
	
	void OnClick() {
		
		Player p = Player.getCurrent();
		
		if(ship.playerHasShip(p)) paintPanel.selectColor(this);
		
	}
	
	
}
