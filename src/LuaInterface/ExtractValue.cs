/*
 * Delegate reading a value from a native Lua state at a given stack position.
 */
using System;

namespace LuaInterface
{
    internal delegate object ExtractValue(IntPtr luaState, int stackPos);
}
