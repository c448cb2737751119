/*
 * Component whose Awake hook is empty, so adding it to an object runs no code of its own.
 */
using UnityEngine;
public class AndroidOnly : MonoBehaviour
{
	private void Awake()
	{
	}
}
