/*
 * Disable rules using the same -1, 0, 1 signs as Direction.
 */
namespace AnimationOrTween
{
    public enum DisableCondition
    {
        DisableAfterReverse = -1, // 0xFFFFFFFF
        DoNotDisable = 0,
        DisableAfterForward = 1,
    }
}
