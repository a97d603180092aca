/// <summary>
/// Internal byte-backed command codes; only CONTROL_OUT_STATUS, value 1, is defined.
/// </summary>
internal enum CMD : byte
{
    CONTROL_OUT_STATUS = 1,
}
