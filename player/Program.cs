using System.IO;
using UnityEngine;

/// <summary>
/// The host's part: the asset folder from the first argument (default "assets"), a GameObject
/// "GameApp" with the GameApp component, then a number of frames of simulated time.
/// </summary>
public static class Program
{
	public const int Frames = 300;

	public static int Main(string[] args)
	{
		Application.streamingAssetsPath = Path.GetFullPath(args.Length > 0 ? args[0] : "assets");
		Application.isEditor = true;
		Application.isPlaying = true;

		new GameObject("GameApp").AddComponent<GameApp>();
		for (int i = 0; i < Frames; i++)
			Host.RunFrame();
		return 0;
	}
}
