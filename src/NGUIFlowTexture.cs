/*
 * Animates a flowing highlight on the material of this object's NGUILazyTexture. Each onRender
 * callback advances an offset and writes it, with an on flag, into the material; when the sweep
 * ends the flag goes off and a timer restarts it.
 */
using UnityEngine;

public class NGUIFlowTexture : MonoBehaviour
{
	internal float mUvSpeed = 0.02f;
	internal float mUvStart;
	internal float mUvXMax = 0.9f;
	internal float mTimeInterval = 3f;
	public Material mCurMaterial = null;
	private float mUvAdd = 0;
	private bool mIsPlaying = false;
	internal GameObject mGo;
	
	void Awake ()
	{
		mGo = gameObject;
		NGUILazyTexture lazyComp = GCOptimize.X_GetComponent<NGUILazyTexture>(mGo);
		lazyComp.onRender += UpdateMaterial;
		lazyComp.material = mCurMaterial;
		mUvAdd = 0f;
		mIsPlaying = true;
	}
	
	private void UpdateMaterial (Material mat)
	{
		if (mIsPlaying == true)
		{
			mUvAdd += mUvSpeed;
			mat.SetFloat("_FlowLightOffset", mUvStart + mUvAdd);
			mat.SetFloat("_IsOpenFlowLight", 1f);
			// With the defaults, 0.02 per call reaches 0.9 after about 45 calls.
			if (mUvAdd >= mUvXMax)
			{
				mIsPlaying = false;
				mat.SetFloat("_IsOpenFlowLight", 0f);
				Invoke("PlayOnceAgain", mTimeInterval);
			}
		}
		else
		{
			mat.SetFloat("_IsOpenFlowLight", 0f);
		}
	}
	
	void PlayOnceAgain ()
	{
		mUvAdd = 0f;
		mIsPlaying = true;
	}
}
