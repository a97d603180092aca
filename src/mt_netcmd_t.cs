/// <summary>
/// Pairs an integer command type with an integer err field.
/// </summary>
public struct mt_netcmd_t
{
    public int cmdType;
    public int err;
}
