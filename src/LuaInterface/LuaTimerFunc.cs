/*
 * Callback invoked with a native timer pointer and returning nothing.
 */
using System;

namespace LuaInterface
{
    public delegate void LuaTimerFunc(IntPtr timer);
}
