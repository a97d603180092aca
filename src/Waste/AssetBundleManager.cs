/*
 * Resolves an asset path to the first file in the path's folder whose name is the path's last part
 * plus any extension. That file is then read as text or opened as a bundle. Each loader gives null
 * when no file matches.
 */
using System.IO;
using UnityEngine;

namespace Waste
{
	/// <summary>
	/// Assets are files under Application.streamingAssetsPath, named by their path without the
	/// extension.
	/// </summary>
	public static class AssetBundleManager
	{
		static string FindFile(string path)
		{
			string full = Path.Combine(Application.streamingAssetsPath, path);
			string dir = Path.GetDirectoryName(full);
			// A missing folder gives null here, so Directory.GetFiles is never called on it.
			if (!Directory.Exists(dir))
				return null;

			// The pattern "main.*" for "lua/main" matches main.lua or main.txt; with several
			// matches, GetFiles' order decides which one is used.
			string[] files = Directory.GetFiles(dir, Path.GetFileName(full) + ".*");
			return files.Length > 0 ? files[0] : null;
		}

		public static bool Exists(string path)
		{
			return FindFile(path) != null;
		}

		public static string LoadText(string path)
		{
			string file = FindFile(path);
			return file == null ? null : File.ReadAllText(file);
		}

		public static T Load<T>(string path) where T : Object
		{
			string file = FindFile(path);
			// The asset is asked for by its last path part: "ui/Board" asks the bundle for
			// "Board".
			return file == null ? null : AssetBundle.LoadFromFile(file).LoadAsset<T>(Path.GetFileName(path));
		}
	}
}
