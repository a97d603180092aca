/// <summary>
/// Command record holding type, code, one int parameter, plus JSON text and byte payload fields.
/// </summary>
public struct logic_cmd_t
{
    public int cmdType;
    public int logicCmd;
    public int param;
    public string jsonData;
    public byte[] byteData;
}
