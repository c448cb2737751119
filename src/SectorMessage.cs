/*
 * The banner that names the zone the ship flies into, with the number of its galaxy. Display puts
 * both on their labels, which show for displayTime seconds and then hide again.
 */
using UnityEngine;

public class SectorMessage : MonoBehaviour
{
	public UILabel zoneName;
	public UILabel galaxyNumber;
	public float displayTime = 3f;

	private static SectorMessage instance;
	private float timeLeft;

	void Start()
	{
		instance = this;
		show(false);
	}

	void Update()
	{
		timeLeft -= Time.deltaTime;
		show(timeLeft > 0f);
	}

	private void show(bool visible)
	{
		zoneName.enabled = visible;
		galaxyNumber.enabled = visible;
	}

	public static void Display(string name, int galaxyNumber)
	{
		if (instance)
		{
			instance.zoneName.text = name;
			instance.galaxyNumber.text = galaxyNumber.ToString();
			instance.timeLeft = instance.displayTime;
			instance.show(true);
		}
	}
}
