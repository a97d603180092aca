/// <summary>
/// Contract for a puzzle layout with settable size, zoom and dimension, read-only extents and
/// offset, and conversions between flat indices, puzzle points and Unity world positions.
/// </summary>
public interface BlockFooter
{
    int width { get; set; }
    int height { get; set; }
    float zoom { get; set; }
    float Dimension { get; set; }

    float SizeX { get; }
    float SizeY { get; }
    int Offset { get; }

    bool Contains(BlockPoint point);

    BlockPoint IndexToPuzzle(int index);
    int PuzzleToIndex(int x, int y);
    int PuzzleToIndex(BlockPoint point);

    BlockPoint WorldToPuzzle(UnityEngine.Vector3 position);
    UnityEngine.Vector3 PuzzleToWorld(BlockPoint point);
    UnityEngine.Vector3 PuzzleToWorld(float x, float y);
}
