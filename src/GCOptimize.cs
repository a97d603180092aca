/*
 * Extension that fetches a component through the plain GetComponent call.
 */
using UnityEngine;

public static class GCOptimize
{
	public static T X_GetComponent<T>(this GameObject go)
	{
		return go.GetComponent<T>();
	}
}
