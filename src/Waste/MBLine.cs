namespace Waste
{
    /// <summary>
    /// One entry of an MBTable.
    /// </summary>
    public interface MBLine
    {
    }
}
