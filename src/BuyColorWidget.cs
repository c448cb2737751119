/*
 * Keeps the buy widget on the currently selected paint swatch each frame and shows that swatch's
 * color cost; clicking asks the paint panel to buy that swatch.
 */
using UnityEngine;

public class BuyColorWidget : MonoBehaviour {

	public UILabel cost;
	public PaintPanel panel;
	private ShipColor color;
	private PaintSwatch currentSwatch;

	void Update () {
		if(currentSwatch != null) {
			transform.position = currentSwatch.transform.position;
		}
	}

	public void setSwatch(PaintSwatch swatch) {
		currentSwatch = swatch;
		color = swatch.getColor();
		cost.text = color.cost.ToString();
	}

	private void OnClick(){
		panel.buyColor(currentSwatch);
	}
}
