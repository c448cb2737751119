/*
 * Keeps pooled objects (those with a PooledObject) for reuse instead of destroying them. Get hands
 * out an inactive copy of the prefab when one is free, restarted, else a new one; Relinquish takes
 * an object back, inactive, under the pool. Destroy sends a pooled object back to the pool (after
 * the delay) and destroys anything else.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjectPool : MonoBehaviour
{
	private static ObjectPool instance;

	private Dictionary<string, Stack<PooledObject>> free = new Dictionary<string, Stack<PooledObject>>();
	private Dictionary<PooledObject, string> kinds = new Dictionary<PooledObject, string>();
	private List<KeyValuePair<PooledObject, float>> delayed = new List<KeyValuePair<PooledObject, float>>();

	public static ObjectPool getInstance()
	{
		if (!instance)
		{
			instance = new GameObject("ObjectPool").AddComponent<ObjectPool>();
		}
		return instance;
	}

	private void Update()
	{
		for (int i = delayed.Count - 1; i >= 0; i--)
		{
			if (delayed[i].Value <= Time.time)
			{
				PooledObject obj = delayed[i].Key;
				delayed.RemoveAt(i);
				if (obj)
				{
					Relinquish(obj);
				}
			}
		}
	}

	public PooledObject Get(PooledObject prefab)
	{
		string kind = kindOf(prefab);
		Stack<PooledObject> stack;
		while (free.TryGetValue(kind, out stack) && stack.Count > 0)
		{
			PooledObject obj = stack.Pop();
			if (obj)
			{
				obj.transform.parent = null;
				obj.gameObject.SetActive(true);
				obj.BroadcastMessage("Restart", SendMessageOptions.DontRequireReceiver);
				return obj;
			}
		}
		PooledObject made = Instantiate(prefab) as PooledObject;
		kinds[made] = kind;
		return made;
	}

	public void Relinquish(PooledObject obj)
	{
		if (!obj.gameObject.activeSelf && obj.transform.parent == transform)
		{
			return;
		}
		string kind;
		if (!kinds.TryGetValue(obj, out kind))
		{
			kind = kindOf(obj);
			kinds[obj] = kind;
		}
		obj.gameObject.SetActive(false);
		obj.transform.parent = transform;
		if (!free.ContainsKey(kind))
		{
			free[kind] = new Stack<PooledObject>();
		}
		free[kind].Push(obj);
	}

	public static new void Destroy(Object obj)
	{
		Destroy(obj, 0f);
	}

	public static new void Destroy(Object obj, float delay)
	{
		GameObject go = obj as GameObject ?? (obj is Component ? ((Component)obj).gameObject : null);
		PooledObject pooled = go != null ? go.GetComponent<PooledObject>() : null;
		if (pooled == null)
		{
			Object.Destroy(obj, delay);
		}
		else if (delay <= 0f)
		{
			getInstance().Relinquish(pooled);
		}
		else
		{
			getInstance().delayed.Add(new KeyValuePair<PooledObject, float>(pooled, Time.time + delay));
		}
	}

	private static string kindOf(PooledObject obj)
	{
		return obj.poolName != null && obj.poolName.Length > 0 ? obj.poolName : obj.name.Replace("(Clone)", "");
	}
}
