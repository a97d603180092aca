/*
 * Lays out a grid of level item objects for a package page and exposes it to Lua. Lua first sets
 * rows, columns and spacing with SetPackageRow, then calls ReSet to spawn and place the items, and
 * reads them back with GetLevelItem.
 */
using UnityEngine;
using System.Collections.Generic;

using LuaInterface;

public class BlockPackagePage : MonoBehaviour 
{

    internal static string mPrefabUri = "addons/blockfun/BlockLevelItem";
	static string TypeOfPackagePage = "BlockPackagePage";

	internal int mRowNum;
	internal int mColNum;

    internal Vector2 mSpace = new Vector2();

    internal List<GameObject> mLevels = new List<GameObject>();

    /// <summary>
    /// ReSet only adds items until the pool holds rows times columns, so items beyond a smaller
    /// grid keep their last positions.
    /// </summary>
    void ReSet()
    {
        int size = mRowNum * mColNum;
        if (mLevels.Count < size)
        {
            int count = size - mLevels.Count;

            for (int i = 0; i < count; i++)
            {
                GameObject obj = gameObject.SpawnGameObject(mPrefabUri);
                mLevels.Add(obj);
            }
        }

        // These offsets center the grid: with 3 columns and spacing 100, half.x is 100 and the
        // columns land at -100, 0 and 100.
        Vector2 half = Vector2.zero;
        half.x = (mColNum - 1) * mSpace.x * 0.5f;
        half.y = (mRowNum - 1) * mSpace.y * 0.5f;

        for (int row = 0; row < mRowNum; row++)
        {
            for (int column = 0; column < mColNum; column++)
            {
                // Row-major order, matching the index that GetLevelItem uses.
                var obj = mLevels[row * mColNum + column];

                float x = column * mSpace.x - half.x;
                // Rows run downward from +half.y, so row 0 is on top.
                float y = row * -mSpace.y + half.y;
                var localPos = new Vector3(x, y, 0.0f);
                obj.transform.localPosition = localPos;
            }
        }
    }

    public GameObject this[int index]
    {
        get
        {
            if (mLevels.Count == 0)
            {
                return null;
            }
            else
            {
                // An index at or past the item count gives null instead of an exception.
                if (index >= mLevels.Count)
                {
                    return null;
                }
                else
                {
                    return mLevels[index];
                }
            }
        }
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setPackageRow(System.IntPtr L)
	{
		// The arguments are the page, rows, columns, horizontal spacing and vertical spacing;
		// nothing moves until ReSet runs.
		var instance = LuaRgsHelper.Get<BlockPackagePage>(1);
		if(instance != null)
		{
			instance.mRowNum = LuaRgsHelper.Get<int>(2);
			instance.mColNum = LuaRgsHelper.Get<int>(3);

			instance.mSpace.x = LuaRgsHelper.Get<float>(4);
			instance.mSpace.y = LuaRgsHelper.Get<float>(5);
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getLevelItem(System.IntPtr L)
	{	
		var instance = LuaRgsHelper.Get<BlockPackagePage>(1);
		if(instance != null)
		{
			int index = LuaRgsHelper.Get<int>(2);

			// Puts null for an index beyond the items; if there is no page, no value is returned.
			LuaRgsHelper.Put(instance[index]);
			return 1;
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int reset(System.IntPtr L)
	{
		var instance = LuaRgsHelper.Get<BlockPackagePage>(1);
		if(instance != null)
		{
			instance.ReSet();
		}
		return 0;
	}

	public static void Register(System.IntPtr L)
	{
		// Registered under the name "BlockPackagePage" as a class derived from Component.
		using(LuaRgsHelper.RgsClass<BlockPackagePage, Component>(TypeOfPackagePage))
		{
			LuaRgsHelper.ClassType<BlockPackagePage>();

			LuaRgsHelper.FunctionX("SetPackageRow", setPackageRow);
			LuaRgsHelper.FunctionX("GetLevelItem", getLevelItem);
			LuaRgsHelper.FunctionX("ReSet",reset);
		}
	}
}
