using UnityEngine;

public static class GoogleAdMobMgr
{
	static GameObject mObject;

	/// <summary>
	/// The object that carries GoogleMobileAdsComponent, made under GameApp on the first call.
	/// </summary>
	public static GameObject GetGameObject()
	{
		if (mObject == null)
		{
			mObject = new GameObject("GoogleAdMobMgr");
			mObject.transform.parent = GameApp.mInstance.transform;
			mObject.AddComponent<GoogleMobileAdsComponent>();
		}
		return mObject;
	}
}
