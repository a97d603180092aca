/// <summary>
/// All equals U3dObj | NetObj, so the values act as two combinable bits.
/// </summary>
public enum ObjAmbig
{
    None = 0,
    U3dObj = 1,
    NetObj = 2,
    All = 3,
}
