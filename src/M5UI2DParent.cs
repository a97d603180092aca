using System.Linq;
using LuaInterface;

public static class M5UI2DParent
{
	/// <summary>
	/// Hands an event to the scripts' global OnEvent(name, ...), when they define one.
	/// </summary>
	public static void CallOnEvent(string name, params object[] args)
	{
		LuaRgsHelper.Call("OnEvent", args.Prepend(name).ToArray());
	}
}
