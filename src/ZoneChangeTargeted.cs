/*
 * Sets chosen material slots, colours[i] going to material indexes[i], when zone is 0 or matches
 * the zone of the backdrop named in a ChangeZone message.
 */
using UnityEngine;
public class ZoneChangeTargeted : MonoBehaviour
{
	public int zone = -1;

	private int currentZone;

	public Color[] colours;

	public int[] indexes;

	private void Start()
	{
		// currentZone starts at 0, so at Start only a zone setting of 0 matches.
		if (this.zoneMatch())
		{
			this.doColourize();
		}
	}

	private void ChangeZone(string bg)
	{
		this.currentZone = Backdrop.get(bg).zoneNumber;
		Debug.Log("New Zone " + this.currentZone);
		this.doColourize();
	}

	private bool zoneMatch()
	{
		return this.zone == 0 || this.zone == this.currentZone;
	}

	private void doColourize()
	{
		if (this.zoneMatch())
		{
			// indexes and colours are paired by position, so colours needs at least as many
			// entries as indexes.
			for (int i = 0; i < this.indexes.Length; i++)
			{
				int index = this.indexes[i];
				base.renderer.materials[index].color = this.colours[i];
				Debug.Log(this.colours[i] + " " + base.renderer.materials[index].color);
			}
		}
	}
}
