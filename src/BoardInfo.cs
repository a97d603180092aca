/*
 * Describes one board cell; point and index stay Empty and -1 until set.
 */
using UnityEngine;

public class BoardInfo
{
	internal bool isUp;
	internal BlockPoint point = BlockPoint.Empty;
	internal int index = -1;
}
