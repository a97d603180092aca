/*
 * Loader delegate that returns a named file's contents as raw bytes.
 */
namespace LuaInterface
{
    public delegate byte[] ReadLuaFile(string name);
}
