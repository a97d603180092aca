/*
 * Holds the shared game type, which starts as TRIANGLE.
 */
using UnityEngine;
using LuaInterface;

public static class BlockGameMode
{
	public static BlockGameType gameType;

	static BlockGameMode()
	{
		gameType =  BlockGameType.TRIANGLE;
	}
}
