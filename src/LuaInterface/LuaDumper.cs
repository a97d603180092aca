/*
 * Callback that takes two native pointers, proto and path, and returns nothing.
 */
using System;

namespace LuaInterface
{
    public delegate void LuaDumper(IntPtr proto, IntPtr path);
}
