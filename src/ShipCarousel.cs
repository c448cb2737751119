/*
 * The ships to choose from, one panel a ship side by side (a UI width apart), each holding the
 * ship's model. Centring a ship the player owns makes it the selected ship; every ship centred is
 * announced to the menu with ChangeShip (the paint panel, the fleet bonus, the crew preview).
 */
using UnityEngine;
using System.Collections.Generic;

public class ShipCarousel : BaseCarousel
{
	public UICenterOnChild selectedPanel;
	public GameObject panel;
	private string[] ships;
	private List<GameObject> panels;
	private List<GameObject> models;
	private GameObject activePanel = null;

	void Start()
	{
		panels = new List<GameObject>();
		models = new List<GameObject>();
		ships = Spaceship.getAllKeys();
		float spacing = UIUtils.getUIWidth();
		for (int i = 0; i < ships.Length; i++)
		{
			GameObject newPanel = Instantiate(panel) as GameObject;
			newPanel.name = ships[i];
			newPanel.transform.parent = transform;
			newPanel.transform.localScale = Vector3.one;
			newPanel.transform.localPosition = new Vector3(i * spacing, 0, 0);

			GameObject model = Instantiate(Resources.Load("Ships/" + Spaceship.get(ships[i]).prefab)) as GameObject;
			model.transform.parent = newPanel.transform;
			model.transform.localPosition = Vector3.zero;

			panels.Add(newPanel);
			models.Add(model);
		}

		int selected = System.Array.IndexOf(ships, Player.getCurrent().getSelectedShip());
		selectedPanel.CenterOn(panels[selected].transform);
	}

	void Update()
	{
		GameObject centered = selectedPanel.centeredObject;
		if (centered != null && centered != activePanel)
		{
			activePanel = centered;
			string shipId = ships[panels.IndexOf(centered)];
			Player player = Player.getCurrent();
			if (Spaceship.get(shipId).playerHasShip(player))
			{
				player.setSelectedShip(shipId);
				User.getCurrent().persist();
			}
			transform.root.BroadcastMessage("ChangeShip", shipId, SendMessageOptions.DontRequireReceiver);
		}
	}

	public GameObject currentShipModel()
	{
		return models[panels.IndexOf(activePanel)];
	}

	public override void nextPanel()
	{
		changePanel(1);
	}

	public override void previousPanel()
	{
		changePanel(-1);
	}

	public override bool atStart()
	{
		return panels[0] == activePanel;
	}

	public override bool atEnd()
	{
		return panels[panels.Count - 1] == activePanel;
	}

	private void changePanel(int amt)
	{
		int next = Mathf.Clamp(panels.IndexOf(selectedPanel.centeredObject) + amt, 0, panels.Count - 1);
		selectedPanel.CenterOn(panels[next].transform);
	}
}
