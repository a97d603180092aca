/// <summary>
/// Draw layers spaced by 100 so that depths inside a layer can fall between two strata.
/// </summary>
internal enum NGUIFrameStrata
{
    BACKGROUND = 1,
    LOW = 200, // 0x000000C8
    MEDIUM = 300, // 0x0000012C
    HIGH = 400, // 0x00000190
    DIALOG = 500, // 0x000001F4
    FULLSCREEN = 600, // 0x00000258
}
