/*
 * Indexed collection of MBLine items with add, reset, count and lookup operations.
 */
namespace Waste
{
    public interface MBTable
    {
        void Add(MBLine item);

        void Reset(int count);

        void AddCount(int count);

        int Count { get; }

        MBLine this[int id] { get; }
    }
}
