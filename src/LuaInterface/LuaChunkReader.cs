/*
 * Chunk reader callback over a Lua state, passing ReaderInfo and size by reference.
 */
using System;

namespace LuaInterface
{
    public delegate string LuaChunkReader(System.IntPtr luaState, ref ReaderInfo data, ref IntPtr size);
}
