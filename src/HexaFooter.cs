/*
 * Maps between cell indices, grid coordinates and world positions on a hex grid centered on the
 * origin. Columns are three quarters of a cell width apart, and odd columns sit half a cell height
 * higher. The sizes come from Dimension scaled by zoom and rounded up.
 */
using UnityEngine;
using BlockData;

public class HexaFooter : BlockFooter
{
	public int mWidth = 5;
	public int mHeight = 5;
	public float mSizeF = 2.0f;
	float mZoom = 1.0f;
	
	/// <summary>
	/// These members implement BlockFooter, so they apply through a BlockFooter reference too.
	/// </summary>
	new public int width 
	{ 
		get { 
			return mWidth; 
		}
		set {
			mWidth = value;
		}
	}
	
	new public int height
	{
		get {
			return mHeight;
		}
		set {
			mHeight = value;
		}
	}
	
	new public float Dimension {
		get {
			return mSizeF;
		}
		set {
			mSizeF = value;
		}
	}

	new public float zoom {
		get {
			return mZoom;
		}
		set {
			mZoom = value;
		}
	}

    /// <summary>
    /// Rounded up to whole units; with zoom 1 and Dimension 2, SizeX is 2, SizeY is ceil(1.732) = 2
    /// and Offset is ceil(0.24) = 1.
    /// </summary>
    new public float SizeX {
        get {
            return Mathf.CeilToInt(zoom * mSizeF);
        }
    }

    new public float SizeY {
        get {
            return Mathf.CeilToInt(zoom * mSizeF * 0.866f);
        }
	}

    new public int Offset {
        get {
            return Mathf.CeilToInt(zoom * mSizeF * 0.12f);
        }
    }

	public bool Contains (BlockPoint point)
	{
		return (point.x >= 0) && (point.x < width) && (point.y >= 0) && (point.y < height);
	}

	/// <summary>
	/// Row-major: with width 9, index 20 gives x 2 and y 2, and PuzzleToIndex turns that back into
	/// 2 + 2 * 9 = 20.
	/// </summary>
	public BlockPoint IndexToPuzzle (int index)
	{
		BlockPoint point = BlockPoint.Empty;

		point.x = index % width;
		point.y = index / width;

		return point;
	}

	public int PuzzleToIndex(int x, int y)
	{
		return x + (y * width);
	}

	public int PuzzleToIndex (BlockPoint point)
	{
		return PuzzleToIndex(point.x, point.y);
	}

	public BlockPoint WorldToPuzzle (Vector3 position)
	{
		BlockPoint point = BlockPoint.Empty;

		// Inverts PuzzleToWorld; with width 9 and SizeX 72, position x -216 gives -216 / 54 + 4.5
		// - 0.5 = 0.
		point.x = Mathf.RoundToInt((position.x / (SizeX * 0.75f)) + (width / 2.0f) - 0.5f);

		// Odd columns remove the half-row shift before dividing by SizeY.
		if(point.x % 2 == 0)
			point.y = Mathf.RoundToInt((position.y / SizeY) + (height / 2.0f) - 0.5f);
		else
			point.y = Mathf.RoundToInt(((position.y - SizeY / 2.0f) / SizeY) + (height / 2.0f) - 0.5f);

		return point;
	}
	
	public Vector3 PuzzleToWorld(BlockPoint point)
	{
		return PuzzleToWorld(point.x, point.y);
	}
	
	public Vector3 PuzzleToWorld (float x, float y)
	{
		Vector3 init = Vector3.zero;

		// Puts column (width - 1) / 2 at x 0.
		init.x = (x - (width/2.0f) + 0.5f) * SizeX * 0.75f;


		// A non-integer x takes the shifted branch.
		if(x % 2 == 0)
			init.y = (y - (height/2.0f) + 0.5f) * SizeY;
		else
			init.y = (y - (height/2.0f) + 0.5f) * SizeY + SizeY/2.0f;

		init.z = 0.0f;

		return init;
	}
}
