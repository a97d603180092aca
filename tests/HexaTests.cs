/*
 * Checks a 9-by-6 hexagon footer's sizes and its mapping among list index, grid cell and world
 * position, and that the layouts object keeps its default apart from the live footer.
 */
using Xunit;

public class HexaTests
{
    [Fact]
    public void HexagonBoardGeometry()
    {
        var footer = new HexaFooter { width = 9, height = 6, zoom = 0.8f, Dimension = 90f };

        Assert.Equal(72f, footer.SizeX);
        Assert.Equal(63f, footer.SizeY);
        // Index 20 lands on cell (2, 2) because 2 * 9 + 2 = 20 for a width of 9.
        Assert.Equal((2, 2), (footer.IndexToPuzzle(20).x, footer.IndexToPuzzle(20).y));
        Assert.Equal(20, footer.PuzzleToIndex(2, 2));
        Assert.Equal(0f, footer.PuzzleToWorld(4, 1).x);
        foreach (var cell in new[] { new BlockPoint { x = 2, y = 3 }, new BlockPoint { x = 3, y = 3 } })
        {
            BlockPoint back = footer.WorldToPuzzle(footer.PuzzleToWorld(cell));
            Assert.Equal((cell.x, cell.y), (back.x, back.y));
        }
        // Column 3 sits 31.5 higher than column 2 at the same y index, which is half of SizeY 63.
        Assert.Equal(footer.PuzzleToWorld(2, 3).y + 31.5f, footer.PuzzleToWorld(3, 3).y);

        // The layouts' footer and default hold equal values in separate objects.
        var layouts = new BlockHexaFooter();
        var byDefault = (HexaFooter)layouts.defaultFooter;
        Assert.Equal((9, 6, 0.8f, 90f), (byDefault.width, byDefault.height, byDefault.zoom, byDefault.Dimension));
        layouts.footer.width = 12;
        Assert.Equal(9, byDefault.width);
    }
}
