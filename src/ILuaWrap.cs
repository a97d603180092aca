/// <summary>
/// Contract for types exposing one parameterless Register call that returns nothing.
/// </summary>
public interface ILuaWrap
{
    void Register();
}
