/// <summary>
/// Byte-backed game shapes, implicitly numbered 0 to 2 in declaration order.
/// </summary>
public enum BlockGameType : byte
{
    TRIANGLE,
    SQUARE,
    HEXA
}
