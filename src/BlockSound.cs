/// <summary>
/// Compile-time integer sound identifiers; const values are inlined into every caller at build.
/// </summary>
public static class BlockSound
{
    public const int PICKUP = 508;
    public const int PASS = 506;
    public const int RIGHT = 513;
    public const int WRONG = 515;
}
