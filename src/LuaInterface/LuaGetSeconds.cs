/*
 * Delegate mapping an unsigned 64-bit marker to an unsigned 64-bit value.
 */
namespace LuaInterface
{
    public delegate ulong LuaGetSeconds(ulong marker);
}
