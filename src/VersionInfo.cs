/*
 * Builds the version label from the revision and date entries of the version data file, then hides
 * the label.
 */
using UnityEngine;

public class VersionInfo : MonoBehaviour 
{
	public const string FILE = "version";

	private UILabel text;

	void Start () 
	{
		text = GetComponent<UILabel>();


        string revision = GameData.get(FILE, "revision").str;
        string date = GameData.get(FILE, "date").str;

        // Keeps the second space-separated word of the revision without dollar signs; the date
        // keeps its second and third words.
        revision = "Version: " + revision.Split(' ')[1].Replace("$", string.Empty);
        date = "Built: " + date.Split(' ')[1] + " " +date.Split(' ')[2];

        text.text = revision + " " + date;
		


        gameObject.SetActive(false); // hide. use 5-tap unlock.
	}
	
	void Update () 
	{
	}


}
