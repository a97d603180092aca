/*
 * Thin logging helpers: format messages with string.Format, and pass exceptions to
 * Debug.LogException.
 */
using System;
using UnityEngine;

public static class FWDebugUtil
{
	public static void Log(string format, params object[] args)
	{
		Debug.Log(string.Format(format, args));
	}

	public static void Exception(Exception e)
	{
		Debug.LogException(e);
	}
}
