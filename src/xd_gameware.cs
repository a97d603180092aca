using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class xd_gameware
{
	static readonly List<string> mBills = new List<string>();

	public static string DeviceIdForAdmob
	{
		get { return SystemInfo.deviceUniqueIdentifier; }
	}

	public static string GetCachePath()
	{
		return Application.temporaryCachePath + Path.DirectorySeparatorChar;
	}

	public static long GetCurTime()
	{
		return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
	}

	/// <summary>
	/// Keeps the bill and gives its number, counted from 1, as text.
	/// </summary>
	public static string AddBill(string bill)
	{
		mBills.Add(bill);
		return mBills.Count.ToString();
	}
}
