using UnityEngine;

public class CrewIcons : MonoBehaviour 
{
	public GameObject[] crew = null;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	private void UpdatePanel()
	{
		Player player = Player.getCurrent();
		Spaceship ship = Spaceship.getPlayerCurrentShip(player);
		
		for (int i = 0; i < crew.Length; i++)
		{
			crew[i].gameObject.SetActive(i < ship.crew);
		}
	}
}
