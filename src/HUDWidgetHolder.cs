using UnityEngine;

public class HUDWidgetHolder : MonoBehaviour {
    public static HUDWidgetHolder instance;

	// Use this for initialization
	void Start () 
    {
        instance = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
