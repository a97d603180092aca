/// <summary>
/// Pairs a CMD_SOURCE with a command held as object, so value types get boxed.
/// </summary>
public struct mt_msgcmd_t
{
    public CMD_SOURCE netType;
    public object cmd;
}
