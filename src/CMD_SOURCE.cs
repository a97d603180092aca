/// <summary>
/// Byte tag stored as netType in the message structs; zero means none.
/// </summary>
public enum CMD_SOURCE : byte
{
    SOURCE_NONE = 0,
    SOURCE_GATE = 1,
    SOURCE_HOME = 2,
    SOURCE_ROOM = 3,
}
