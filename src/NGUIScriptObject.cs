/// <summary>
/// Values 5, 7 and 8 are skipped; the numbers are matched as they stand, so keep them unchanged.
/// </summary>
public enum NGUIScriptObject : byte
{
    None = (byte)0,
    Button = (byte)1,
    InputField = (byte)2,
    Slider = (byte)3,
    FontString = (byte)4,
    CheckButton = (byte)6,
    NGUITexture = (byte)9,
    GameObject = (byte)10, // 0x0A
}
