/*
 * Recolours this renderer's materials when a ChangeZone message names a backdrop whose zone
 * matches, or when zone is 0, and gives non-excluded materials a toon shading texture. Start
 * records target colours: the configured colours for ordinary materials, and their own current
 * colours for materials whose name starts with excludeName. A ChangeZone that arrives before Start
 * has finished is held in changeReady and applied at the end of Start.
 */
using UnityEngine;
public class ZoneChange : MonoBehaviour
{
	public int zone = -1;

	public string excludeName = string.Empty;

	private int currentZone;

	public Texture shadingTexture;

	public Color[] colours;

	private Color[] coloursStart;

	private Color[] excludeColoursStart;

	private Color[] excludeColours;

	private bool changeReady;

	private bool scriptReady;

	private void Start()
	{
		// Targets get alpha 1 and start copies alpha 0; with t fixed at 1 the lerp gives the
		// target, so recoloured materials end fully opaque.
		this.coloursStart = new Color[this.colours.Length];
		for (int i = 0; i < this.colours.Length; i++)
		{
			Color color = this.colours[i];
			this.colours[i] = new Color(color.r, color.g, color.b, 1f);
			this.coloursStart[i] = new Color(color.r, color.g, color.b, 0f);
		}
		int excludeCount = 0;
		// The first pass only counts matches so the arrays fit exactly; an empty excludeName
		// excludes nothing.
		for (int j = 0; j < base.renderer.materials.Length; j++)
		{
			if (this.excludeName.Length > 0 && base.renderer.materials[j].name.StartsWith(this.excludeName))
			{
				excludeCount++;
			}
		}
		this.excludeColours = new Color[excludeCount];
		this.excludeColoursStart = new Color[excludeCount];
		int excludeIndex = 0;
		for (int k = 0; k < base.renderer.materials.Length; k++)
		{
			if (this.excludeName.Length > 0 && base.renderer.materials[k].name.StartsWith(this.excludeName))
			{
				// Each excluded material keeps its own colour, written back with alpha 1.
				Color color = base.renderer.materials[k].color;
				this.excludeColours[excludeIndex] = new Color(color.r, color.g, color.b, 1f);
				this.excludeColoursStart[excludeIndex] = new Color(color.r, color.g, color.b, 0f);
				excludeIndex++;
			}
		}
		this.scriptReady = true;
		if (this.changeReady)
		{
			this.checkColourize();
		}
	}

	private void ChangeZone(string bg)
	{
		// A null or empty name is ignored and leaves the current zone unchanged.
		if (bg != null && bg.Length > 0)
		{
			this.currentZone = Backdrop.get(bg).zoneNumber;
			if (this.scriptReady)
			{
				this.checkColourize();
			}
			else
			{
				this.changeReady = true;
			}
		}
	}

	private bool zoneMatch()
	{
		// Zone 0 matches every zone; any other value must equal the backdrop's zoneNumber.
		return this.zone == 0 || this.zone == this.currentZone;
	}

	private void checkColourize()
	{
		this.changeReady = false;
		if (this.zoneMatch())
		{
			this.doColourize();
		}
	}

	private void doColourize()
	{
		int colourIndex = 0;
		int excludeIndex = 0;
		float t = 1f;
		// Colours go in material order: the nth non-excluded material gets colours[n], and
		// materials past the end of colours are left as they are.
		for (int i = 0; i < base.renderer.materials.Length; i++)
		{
			bool excluded = this.excludeName.Length > 0 && base.renderer.materials[i].name.StartsWith(this.excludeName);
			if (!excluded && colourIndex < this.colours.Length)
			{
				base.renderer.materials[i].SetTexture("_ToonShade", this.shadingTexture);
				base.renderer.materials[i].color = Color.Lerp(this.coloursStart[colourIndex], this.colours[colourIndex], t);
				colourIndex++;
			}
			else if (excluded && excludeIndex < this.excludeColours.Length)
			{
				base.renderer.materials[i].color = Color.Lerp(this.excludeColoursStart[excludeIndex], this.excludeColours[excludeIndex], t);
				excludeIndex++;
			}
		}
	}
}
