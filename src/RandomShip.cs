/*
 * On Awake, with chance spawnChance, loads a random Spaceship's prefab from Resources/Ships and
 * attaches it at this object's origin.
 */
using UnityEngine;
public class RandomShip : MonoBehaviour
{
	public float spawnChance = 1f;

	private void Awake()
	{
		if (Random.Range(0f, 1f) < this.spawnChance)
		{
			string[] allKeys = Spaceship.getAllKeys();
			// Integer Random.Range excludes its maximum, so the index is always a valid key
			// position.
			string key = allKeys[Random.Range(0, allKeys.Length)];
			Spaceship spaceship = Spaceship.get(key);
			GameObject model = Object.Instantiate(Resources.Load("Ships/" + spaceship.prefab)) as GameObject;
			// The prefab's own rotation is saved and applied again as the local rotation after
			// parenting.
			Quaternion localRotation = model.transform.localRotation;
			model.transform.parent = base.transform;
			model.transform.localPosition = Vector3.zero;
			model.transform.localRotation = localRotation;
		}
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}
