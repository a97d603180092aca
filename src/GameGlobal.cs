public static class GameGlobal
{
	/// <summary>
	/// 1 once the store plug-in reports that the player is in the EEA.
	/// </summary>
	public static int IsEEA;
}
