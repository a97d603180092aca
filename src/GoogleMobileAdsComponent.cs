/*
 * Each public handler forwards one ad event to M5UI2DParent.CallOnEvent, which calls the scripts'
 * OnEvent with the kind first, then the callback name, then any arguments. The three kinds are
 * admob_banner, admob_inters and admob_reward. Banner and interstitial use the same callback
 * names, so scripts can tell them apart only by the kind. Handlers without parameters send just
 * the kind and the name.
 */
using UnityEngine;

/// <summary>
/// Receives the ad events that the store plug-in reports and hands each on to the UI in the
/// plug-in's own words: its kind, its callback name and its arguments.
/// </summary>
public class GoogleMobileAdsComponent : MonoBehaviour
{
	public void HandleAdLoaded() { M5UI2DParent.CallOnEvent("admob_banner", "onAdLoaded"); }
	/// <summary>
	/// The error text reaches Lua as a string; a null error is pushed as nil by LuaRgsHelper.Put.
	/// </summary>
	public void HandleAdFailedToLoad(string error) { M5UI2DParent.CallOnEvent("admob_banner", "onAdFailedToLoad", error); }
	public void HandleAdOpened() { M5UI2DParent.CallOnEvent("admob_banner", "onAdOpened"); }
	public void HandleAdLeftApplication() { M5UI2DParent.CallOnEvent("admob_banner", "onAdLeftApplication"); }
	public void HandleAdClosed() { M5UI2DParent.CallOnEvent("admob_banner", "onAdClosed"); }

	public void HandleInterstitialLoaded() { M5UI2DParent.CallOnEvent("admob_inters", "onAdLoaded"); }
	public void HandleInterstitialFailedToLoad(string error) { M5UI2DParent.CallOnEvent("admob_inters", "onAdFailedToLoad", error); }
	public void HandleInterstitialOpened() { M5UI2DParent.CallOnEvent("admob_inters", "onAdOpened"); }
	public void HandleInterstitialLeftApplication() { M5UI2DParent.CallOnEvent("admob_inters", "onAdLeftApplication"); }
	public void HandleInterstitialClosed() { M5UI2DParent.CallOnEvent("admob_inters", "onAdClosed"); }

	/// <summary>
	/// Reward events use their own callback names, mostly prefixed onRewardedVideo, unlike the
	/// shared banner and interstitial names.
	/// </summary>
	public void HandleRewardBasedVideoLoaded() { M5UI2DParent.CallOnEvent("admob_reward", "onRewardedVideoAdLoaded"); }
	public void HandleRewardBasedVideoFailedToLoad(string error) { M5UI2DParent.CallOnEvent("admob_reward", "onRewardedVideoAdFailedToLoad", error); }
	public void HandleRewardBasedVideoOpened() { M5UI2DParent.CallOnEvent("admob_reward", "onRewardedVideoAdOpened"); }
	public void HandleRewardBasedVideoLeftApplication() { M5UI2DParent.CallOnEvent("admob_reward", "onRewardedVideoAdLeftApplication"); }
	public void HandleRewardBasedVideoClosed() { M5UI2DParent.CallOnEvent("admob_reward", "onRewardedVideoAdClosed"); }
	public void HandleRewardBasedVideoStarted() { M5UI2DParent.CallOnEvent("admob_reward", "onRewardedVideoStarted"); }
	public void HandleRewardBasedVideoCompleted() { M5UI2DParent.CallOnEvent("admob_reward", "onRewardedVideoCompleted"); }
	/// <summary>
	/// Both reward values stay strings, so OnEvent('admob_reward', 'onRewarded', type, amount) sees
	/// an amount such as '10' as text, not as a number.
	/// </summary>
	public void HandleRewardBasedVideoRewarded(string type, string amount) { M5UI2DParent.CallOnEvent("admob_reward", "onRewarded", type, amount); }
}
