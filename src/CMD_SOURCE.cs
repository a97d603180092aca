/// <summary>
/// Tells which connection a command came from or goes to; 0 means none.
/// </summary>
public enum CMD_SOURCE : byte
{
    SOURCE_NONE = (byte)0,
    SOURCE_GATE = (byte)1,
    SOURCE_HOME = (byte)2,
    SOURCE_ROOM = (byte)3,
}
