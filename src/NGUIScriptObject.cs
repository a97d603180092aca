/// <summary>
/// Byte-backed UI object kinds; values are sparse, so 5, 7 and 8 have no name.
/// </summary>
public enum NGUIScriptObject : byte
{
    None = 0,
    Button = 1,
    InputField = 2,
    Slider = 3,
    FontString = 4,
    CheckButton = 6,
    NGUITexture = 9,
    GameObject = 10, // 0x0A
}
