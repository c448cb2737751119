/*
 * The burst shown where a crate of the hold is sold: its label shows the credits the crate brought.
 * An Effect beside it takes it away after its time.
 */
using UnityEngine;

public class CargoSellEffect : MonoBehaviour
{
	public UILabel valueText;

	public void addContent(int value)
	{
		valueText.text = "+" + value;
	}
}
