using UnityEngine;

public class LevelData : MonoBehaviour {
	
	public Mission[] missions;
	public DifficultySector[] sectors;
		
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
