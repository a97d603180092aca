namespace LuaInterface
{
    /// <summary>
    /// A Lua table held from C#.
    /// </summary>
    public class LuaTable
    {
    }
}
