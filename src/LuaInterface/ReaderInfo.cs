/*
 * Reader state with chunk text and a finished flag, passed by ref to LuaChunkReader.
 */
namespace LuaInterface
{
    public struct ReaderInfo
    {
        public string chunkData;
        public bool finished;
    }
}
