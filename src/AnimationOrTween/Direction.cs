/*
 * Signed play directions: negative reverses, zero toggles, positive goes forward.
 */
namespace AnimationOrTween
{
    public enum Direction
    {
        Reverse = -1, // 0xFFFFFFFF
        Toggle = 0,
        Forward = 1,
    }
}
