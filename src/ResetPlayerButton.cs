/*
 * Deactivates its own GameObject in Start, hiding the button from the outset.
 */
using UnityEngine;

public class ResetPlayerButton : MonoBehaviour {

	public OkCancelDialog dialog;




	void Start(){
		gameObject.SetActive(false);
	}

}
