/*
 * Five internal LitJson conditions, implicitly numbered zero to four in declaration order.
 */
namespace LitJson
{
    internal enum Condition
    {
        InArray,
        InObject,
        NotAProperty,
        Property,
        Value,
    }
}
