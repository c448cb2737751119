/*
 * Shows on its label the last error that the social and leaderboard services reported, kept in
 * errorText.
 */
using UnityEngine;

public class SocialStatusText : MonoBehaviour
{
	public static string errorText = string.Empty;

	private UILabel text;

	void Start()
	{
		text = GetComponent<UILabel>();
	}

	void Update()
	{
		text.text = errorText;
	}
}
