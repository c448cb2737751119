/*
 * Hides both hint labels at start. On the first frame that game data is loaded, fills the text
 * with the loading hint and shows both labels; hintActive keeps this from repeating.
 */
using UnityEngine;

public class Hints : MonoBehaviour
{
	public UILabel hintTitle;
	public UILabel hintText;

    bool hintActive = false;
	
	void Start () 
	{
		hintText.gameObject.SetActive(false);
		hintTitle.gameObject.SetActive(false);
		hintActive = false;
	}
	
	void Update ()
	{
		if(!hintActive && GameData.isLoaded())
		{
			hintText.text = Dialog.d("hints", "loading");
			hintText.gameObject.SetActive(true);
			hintTitle.gameObject.SetActive(true);
		    hintActive = true;	
		}
	}
}
