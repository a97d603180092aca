/// <summary>
/// A cell's column x and row y on a board; Empty (-1, -1) is no cell.
/// </summary>
public struct BlockPoint
{
	public int x;
	public int y;

	public static readonly BlockPoint Empty = new BlockPoint { x = -1, y = -1 };
}
