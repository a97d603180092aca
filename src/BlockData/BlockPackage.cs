/*
 * Loads level packages from JSON text into a shared Package and exposes package and block-count
 * settings to Lua. BlockGlobal's static constructor builds the block color table, creates an empty
 * Package and picks the package directory from the game type. LoadPackage reads
 * "<dir><name>_package" through the asset bundle manager, turns it into Level objects via
 * Json.Deserialize, and replaces mPackage. The Lua callbacks read and write the static fields
 * mPackage, packageName, blockCount, fakeCount and the tile bounds, so every Lua caller sees the
 * same state once Register has bound them under the "BlockGlobal" module.
 */
using LitJson;

using System;
using System.IO;

using UnityEngine;

using LuaInterface;


namespace BlockData
{
	/// <summary>
	/// One level record as read from a package's JSON; level is not serialized and is filled from
	/// the data string after deserialization.
	/// </summary>
	[Serializable]
	public class Level
	{
		public string key;
		[NonSerialized]
		public byte[][] level;

		/// <summary>
		/// JSON text of a nested number array, which Json.Deserialize parses into level.
		/// </summary>
		public string data;

		/// <summary>
		/// Zero-based position in the loaded package; LoadPackage overwrites it whatever the JSON
		/// holds.
		/// </summary>
		public int num;
		public int width = 0;
		public int height = 0;
		/// <summary>
		/// Per-level block count that getBlockCount reports to Lua when it is given a level number.
		/// </summary>
		public int blockcount = 0;
		public byte[] index;
		public byte[] hinder;

		public bool isReverse = false;
		public bool isRotate = false;
		public bool isDouble = false;
		public bool isFake = false;
		public bool isClear = false;
		public bool locked = false;

		public byte[] rotateIndex;
	}

	/// <summary>
	/// Holds the levels of one package; every method here reads levels, so it must be assigned
	/// before any of them is called.
	/// </summary>
	[Serializable]
	public class Package
	{
		[SerializeField]
		public Level[] levels;

		/// <summary>
		/// Counts cleared levels among the first lastIndex entries, or among all of them when
		/// lastIndex is -1; for example lastIndex 3 checks levels 0, 1 and 2 only.
		/// </summary>
		public int ClearCount(int lastIndex = -1)
		{
			int count = 0;
			lastIndex = lastIndex != -1 ? lastIndex : levels.Length;
			for(int i=0; i<lastIndex; i++)
			{
				if(levels[i].isClear)
					count++;
			}

			return count;
		}

		/// <summary>
		/// Counts the levels whose locked flag is false.
		/// </summary>
		public int OpenCount()
		{
			int count = 0;
			for(int i=0; i<levels.Length; i++)
			{
				if(!levels[i].locked)
					count++;
			}

			return count;
		}

        public int GetCount()
        {
            return levels.Length;
        }
	}	

    public static class Json
    {
        /// <summary>
        /// Parses a JSON array of levels, then fills each level's byte grid from its data string; a
        /// null or empty data string yields a zero-length grid, so level is not left null.
        /// </summary>
        public static Level[] Deserialize(string newJson)
        {
			Level[] levels = JsonHelper.GetJsonArray<Level> (newJson);

			foreach (Level lv in levels) {
				if (string.IsNullOrEmpty (lv.data)) {
					lv.level = new byte[0][];
				} else {
					lv.level = LitJson.JsonMapper.ToObject<byte[][]> (lv.data);
				}
			}

			return levels;
        }
    }

}

public static class BlockGlobal
{
	public static bool mIsRotate = false;
	public static bool mIsDouble = false;
	public static bool mIsFake = false;

	/// <summary>
	/// Number of fake blocks; setBlockCount updates it together with mIsFake.
	/// </summary>
	public static int fakeCount = 1;

	/// <summary>
	/// Name of the most recently loaded package; LoadPackage overwrites it and getPackageName
	/// returns it.
	/// </summary>
	public static string packageName = "NOVICE";
    public static int levelCount = 1;
    public static int minBlockTile = 4;
    public static int maxBlockTile = 6;
    public static int blockCount = 6;
	public static int overlapBlockCount = 999;

	public static BlockData.Package mPackage = null;

	/// <summary>
	/// Directory prefix for package assets; PreparePackage sets it once and it is kept from then
	/// on.
	/// </summary>
	internal static string m_dir_package = null;

	/// <summary>
	/// Filled by the static constructor with one color per entry of HtmlColorString, in the same
	/// order.
	/// </summary>
	public static Color32[] BlockColor = new Color32[]{};
	static string[] HtmlColorString = new string[]{"#FFC0CB", "#87CEEB", "#FFFF00", "#FFA500", "#800080",
	"#A52A2A", "#98FF98", "#EBF4FA", "#F6358A", "#FDD017", "#FF0000", "#6D6968", "#504A4B"};

    public static string libName = "BlockGlobal";

	/// <summary>
	/// The new Package has null levels until LoadPackage runs, so GetCount throws before then.
	/// </summary>
	static BlockGlobal()
	{
		// Colors are parsed first, so BlockColor is filled as soon as any BlockGlobal member is
		// touched.
		BlockColor = new Color32[HtmlColorString.Length];
		for(int i=0; i<HtmlColorString.Length; i++)
		{
			BlockColor[i] = ParseHtmlString(HtmlColorString[i]);
		}

		mPackage = new BlockData.Package ();
		// PreparePackage runs here because LoadPackage does not set m_dir_package itself.
		PreparePackage ();
	}

	static Color ParseHtmlString (string str)
	{
		Color _color = Color.black;
		ColorUtility.TryParseHtmlString (str, out _color);
		// The Color is converted to Color32 implicitly when it is stored in BlockColor.
		return _color;
	}

	static void PreparePackage()
	{
		// Only the first call picks the directory, so a later change of BlockGameMode.gameType
		// does not move it; with the default TRIANGLE type the prefix is "block-package/".
		if (string.IsNullOrEmpty (m_dir_package)) {
			if (BlockGameMode.gameType == BlockGameType.HEXA) {
				m_dir_package = "hexa-package/";
			} else {
				m_dir_package = "block-package/";
			}
		}
	}

	public static void LoadPackage(string packageName)
	{
		BlockData.Level[] levels = null;

		try {
			// Lowercased, so package "NOVICE" with the default prefix becomes
			// "block-package/novice_package".
			string netPath = (m_dir_package + packageName + "_package").ToLower ();
			string newJson = Waste.AssetBundleManager.LoadText(netPath);

			// A missing text asset gives an empty package rather than an error.
			if (newJson == null) {
				levels = new BlockData.Level[] {};
			} else {
				levels = BlockData.Json.Deserialize(newJson);
			}
		}
		catch (FileNotFoundException e) {
			// Only FileNotFoundException is caught here; any other exception from loading or
			// parsing propagates and leaves mPackage and packageName unchanged.
			FWDebugUtil.Exception (e);

			levels = new BlockData.Level[] {};
		}

        // A new Package replaces the old one, so anything still holding the previous mPackage
        // keeps the old levels.
        BlockGlobal.mPackage = new BlockData.Package ();
		mPackage.levels = levels;
		BlockGlobal.packageName = packageName;

		// Numbers the levels by position, so num equals the array index, starting at 0.
		for (int i = 0, n = mPackage.GetCount (); i < n; i++) {
			mPackage.levels [i].num = i; 
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int loadPackage(IntPtr L)
	{
		// Lua argument 1 is the package name; no values are returned to Lua.
		var packageName = LuaRgsHelper.Get<string> (1);
		PreparePackage ();
		LoadPackage (packageName);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int checkValidPackage(IntPtr L)
	{
		PreparePackage ();
		var package = LuaRgsHelper.Get<string> (1);
		// Reports whether the package asset exists, using the same lowercased path that
		// LoadPackage builds, without loading it.
		var uri = (m_dir_package + package + "_package").ToLower ();
		var result = Waste.AssetBundleManager.Exists (uri);
		LuaRgsHelper.Put (result);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int createFilePackage(IntPtr L)
	{
		// Only makes sure the package directory is chosen.
		PreparePackage ();
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int checkIsValidLevel(IntPtr L)
    {
        // Level numbers from Lua are one-based.
        var index = LuaRgsHelper.Get<int>(1);
        int levelCount = 0;

        if(mPackage != null)
        {
            levelCount = mPackage.GetCount ();
        }

        // An empty package accepts only level 0.
        if (levelCount == 0 && index == 0)
        {
            LuaRgsHelper.Put(true);
            return 1;
        }
        else
        {
            // Accepts 1 to levelCount; with 5 levels, index 5 gives 4 < 5 and true, index 6 gives
            // false, and index 0 gives false because the package is not empty.
            var result = (((index - 1) < levelCount) && (index > 0));
            LuaRgsHelper.Put(result);
            return 1;
        }
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getBoardTileCount(IntPtr L)
	{
		// With the defaults of 4 and 6 tiles per block and 6 blocks, this returns 24 and 36.
		int min = (minBlockTile * blockCount);
		int max = (maxBlockTile * blockCount);

		LuaRgsHelper.Put(min);
		LuaRgsHelper.Put(max);

		return 2;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getPackageName(IntPtr L)
	{
		LuaRgsHelper.Put(packageName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setBlockCount(IntPtr L)
	{
		blockCount = LuaRgsHelper.Get<int>(1);

		// The optional second argument sets the fake count; a positive value turns fake blocks on,
		// and 0 or less turns them off.
		if (LuaRgsHelper.IsArg (2)) 
		{
			var fakeC = LuaRgsHelper.Get<int>(2);
			fakeCount = fakeC;
			mIsFake = fakeC > 0;
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setTileSpinCount(IntPtr L)
	{
		// Argument 1 is the minimum and argument 2 the maximum tiles per block, which
		// getBoardTileCount multiplies by blockCount.
		minBlockTile = LuaRgsHelper.Get<int>(1);
		maxBlockTile = LuaRgsHelper.Get<int>(2);

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getTileSpinCount(IntPtr L)
	{
		LuaRgsHelper.Put(minBlockTile);
		LuaRgsHelper.Put(maxBlockTile);
		return 2;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getBlockCount(IntPtr L)
    {
		bool isPass = false;
        if (LuaRgsHelper.IsArg (1)) {
            var lvNum = LuaRgsHelper.Get<int> (1);
            
            // A positive level number reads that level's own values through a zero-based index;
            // the second value is then 1 or 0 for the fake flag.
            if (mPackage != null && lvNum > 0) {
                var lv = mPackage.levels [lvNum - 1];

                LuaRgsHelper.Put (lv.blockcount);
                LuaRgsHelper.Put (lv.isFake ? 1 : 0);

				isPass = true;
            }
        }

		// Without a usable level number the global settings are returned, and the second value is
		// fakeCount itself rather than a flag.
		if (isPass == false) {
			LuaRgsHelper.Put (blockCount);
			LuaRgsHelper.Put (fakeCount);
		}

        return 2;
    }

    public static void Register(IntPtr L)
    {
        // The Lua names differ from the C# method names, for example "LoadPackage" is bound to
        // loadPackage.
        using (LuaRgsHelper.RgsM(libName))
        {
            LuaRgsHelper.FunctionX("IsValidLevel", checkIsValidLevel);
            LuaRgsHelper.FunctionX("IsValidPackage", checkValidPackage);
            LuaRgsHelper.FunctionX("CreatePackage", createFilePackage);
            LuaRgsHelper.FunctionX("LoadPackage", loadPackage);
            LuaRgsHelper.FunctionX("GetPackageName", getPackageName);
            LuaRgsHelper.FunctionX("GetBoardTileCount", getBoardTileCount);
            LuaRgsHelper.FunctionX("SetTileSpinCount", setTileSpinCount);
            LuaRgsHelper.FunctionX("GetTileSpinCount", getTileSpinCount);
			LuaRgsHelper.FunctionX("SetBlockCount", setBlockCount);
			LuaRgsHelper.FunctionX("GetBlockCount", getBlockCount);
        }
    }
}
