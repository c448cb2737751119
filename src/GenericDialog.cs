/*
 * Base class for dialogs. show parents an instance under the object tagged UIBasePanel at unit
 * scale and the origin, then activates it. close destroys it, and subclasses override close to act
 * first.
 */
using UnityEngine;

public class GenericDialog : MonoBehaviour
{
	void Start()
	{
	}
	
	void Update()
	{
	}
	
	public virtual void close()
	{
		UnityEngine.Object.Destroy(gameObject);
	}

	public static void show(GenericDialog dialog)
	{
		GameObject baseObject = GameObject.FindGameObjectWithTag("UIBasePanel");
		dialog.transform.parent = baseObject.transform;
		dialog.transform.localScale = Vector3.one;
		dialog.transform.localPosition = Vector3.zero;
		dialog.gameObject.SetActive(true);
	}
}
