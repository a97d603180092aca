/*
 * Byte-backed memory categories; Count, value seven, equals the number of members before it.
 */
namespace Waste
{
    public enum NativeMemoryType : byte
    {
        None,
        ChunkHeap,
        RawList,
        RawArray,
        Stream,
        AssetBundle,
        StringMerge,
        Count,
    }
}
