using UnityEngine;

public static class M5UIPrefs
{
	/// <summary>
	/// Searches the whole hierarchy below go, depth first; null when no descendant has that name.
	/// </summary>
	public static GameObject GO_FindCall_X(GameObject go, string name)
	{
		foreach (Transform child in go.transform)
		{
			if (child.gameObject.name == name)
				return child.gameObject;

			var found = GO_FindCall_X(child.gameObject, name);
			if (found != null)
				return found;
		}
		return null;
	}

	public static T Spawn<T>(this GameObject parent, string uri, Vector3 localPosition)
	{
		var obj = parent.SpawnGameObject(uri);
		obj.transform.localPosition = localPosition;
		return obj.GetComponent<T>();
	}

	public static GameObject SpawnGameObject(this GameObject parent, string uri)
	{
		var prefab = Waste.AssetBundleManager.Load<GameObject>(uri);
		return Object.Instantiate(prefab, parent.transform);
	}
}
