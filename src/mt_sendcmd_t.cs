/// <summary>
/// Pairs a CMD_SOURCE with a logic_cmd_t stored inline and copied by value.
/// </summary>
public struct mt_sendcmd_t
{
    public CMD_SOURCE netType;
    public logic_cmd_t cmd;
}
