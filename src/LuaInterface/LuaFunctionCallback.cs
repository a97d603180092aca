/*
 * Same signature as LuaCSFunction, but without the cdecl calling-convention attribute.
 */
using System;

namespace LuaInterface
{
    public delegate int LuaFunctionCallback(System.IntPtr luaState);
}
