// Stand-in for the core of the object pool behind src/ObjectPoolExtensions.cs: a prefab's recycled
// objects are kept inactive and reused before a new one is instantiated.
using System.Collections.Generic;
using UnityEngine;

public static class ObjectPool
{
	static Dictionary<Component, List<Component>> pooled = new Dictionary<Component, List<Component>>();
	static Dictionary<Component, Component> prefabOf = new Dictionary<Component, Component>();

	public static void CreatePool<T>(T prefab) where T : Component
	{
		if (!pooled.ContainsKey(prefab)) pooled[prefab] = new List<Component>();
	}

	public static T Spawn<T>(T prefab, Vector3 position, Quaternion rotation) where T : Component
	{
		List<Component> kept;
		if (pooled.TryGetValue(prefab, out kept))
		{
			kept.RemoveAll(c => c == null);
			if (kept.Count > 0)
			{
				T obj = (T)kept[0];
				kept.RemoveAt(0);
				obj.transform.position = position;
				obj.gameObject.SetActive(true);
				return obj;
			}
		}
		T copy = (T)Object.Instantiate(prefab, position, rotation);
		prefabOf[copy] = prefab;
		return copy;
	}

	public static void Recycle<T>(T obj) where T : Component
	{
		Component prefab;
		if (prefabOf.TryGetValue(obj, out prefab) && pooled.ContainsKey(prefab))
		{
			obj.gameObject.SetActive(false);
			pooled[prefab].Add(obj);
		}
		else Object.Destroy(obj.gameObject);
	}

	public static int Count<T>(T prefab) where T : Component
	{
		List<Component> kept;
		return pooled.TryGetValue(prefab, out kept) ? kept.Count : 0;
	}
}
