using UnityEngine;
using LuaInterface;

/// <summary>
/// The start: opens the Lua state, registers the C# functions with it, starts the store bridge and
/// runs the script lua/main.
/// </summary>
public class GameApp : MonoBehaviour
{
	public static GameApp mInstance;

	void Awake()
	{
		mInstance = this;
		LuaRgsHelper.Open();
		BlockGlobal.Register(LuaRgsHelper.L.Handle);
		BlockPackagePage.Register(LuaRgsHelper.L.Handle);
		iap.Init();
	}

	void Start()
	{
		string main = Waste.AssetBundleManager.LoadText("lua/main");
		if (main != null)
			LuaRgsHelper.DoString(main);
	}

	void Update()
	{
		TimerMgr.Update();
	}
}
