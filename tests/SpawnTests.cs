/*
 * Builds game objects after starting the game and checks the locked-cell marker's sprites in
 * triangle and hexagon modes, and the level-select page's grid as driven from Lua. The hexagon
 * check resets the static game type to TRIANGLE afterwards, since all tests share it.
 */
using System.Linq;
using LuaInterface;
using UnityEngine;
using Xunit;

public class SpawnTests
{
    /// <summary>
    /// Returns the UISprite on the object that GO_FindCall_X gives for name under the hinder.
    /// </summary>
    static UISprite Sprite(BlockHinder hinder, string name) =>
        M5UIPrefs.GO_FindCall_X(hinder.gameObject, name).GetComponent<UISprite>();

    [Fact]
    public void LockedCellMarkerInBothModes()
    {
        Game.Start();
        var board = new GameObject("board");

        BlockHinder up = BlockHinder.Create(board);
        Assert.Same(board.transform, up.transform.parent);
        up.SetData(true);
        Assert.Equal("tri-block-locked", Sprite(up, "X").spriteName);
        Assert.Equal(UIBasicSprite.Flip.Nothing, Sprite(up, "X").flip);
        Assert.Equal(UIBasicSprite.Flip.Nothing, Sprite(up, "Outline").flip);
        Assert.Equal(-1.8f, Sprite(up, "X").transform.localPosition.y);
        // Passing false flips both sprites vertically and mirrors X from -1.8 to 1.8.
        up.SetData(false);
        Assert.Equal(UIBasicSprite.Flip.Vertically, Sprite(up, "X").flip);
        Assert.Equal(UIBasicSprite.Flip.Vertically, Sprite(up, "Outline").flip);
        Assert.Equal(1.8f, Sprite(up, "X").transform.localPosition.y);

        BlockGameMode.gameType = BlockGameType.HEXA;
        try
        {
            BlockHinder hexa = BlockHinder.Create(board);
            hexa.SetData(true);
            Assert.Equal("HexaHinder", hexa.gameObject.name);
            Assert.Equal("hexa-block-locked", Sprite(hexa, "X").spriteName);
        }
        finally
        {
            // Restored even on failure, since the static mode would otherwise turn later hinders
            // into hexagons.
            BlockGameMode.gameType = BlockGameType.TRIANGLE;
        }
    }

    [Fact]
    public void LevelSelectPageThroughLua()
    {
        Game.Start();
        var page = new GameObject("page").AddComponent<BlockPackagePage>();
        LuaRgsHelper.Put(page);
        // Pushing the page and naming it page lets the chunks below call it by that global.
        LuaRgsHelper.L.SetGlobal("page");

        Assert.Equal("nil", Game.Lua(@"
            page:SetPackageRow(2, 3, 100, 80)
            page:ReSet()
            item = BlockPackagePage.GetLevelItem(page, 5)
            result = tostring(page:GetLevelItem(6))"));
        var items = page.transform.Cast<Transform>().ToList();
        // Three columns 100 apart centred on 0 give -100, 0 and 100; two rows 80 apart give 40 and
        // -40.
        Assert.Equal(new[] { -100f, 0f, 100f, -100f, 0f, 100f }, items.Select(t => t.localPosition.x));
        Assert.Equal(new[] { 40f, 40f, 40f, -40f, -40f, -40f }, items.Select(t => t.localPosition.y));
        LuaRgsHelper.L.GetGlobal("item");
        // GetLevelItem(page, 5) is the sixth child, while index 6 is past the six items and gave
        // nil.
        Assert.Same(items[5].gameObject, LuaRgsHelper.Get<GameObject>(-1));
        LuaRgsHelper.L.Pop(1);

        // A smaller grid keeps the pool; calls on anything but a page do nothing.
        Game.Lua(@"
            page:SetPackageRow(1, 2, 100, 80)
            page:ReSet()
            BlockPackagePage.ReSet('page')
            BlockPackagePage.SetPackageRow(item, 9, 9, 1, 1)");
        Assert.Equal(6, page.transform.Cast<Transform>().Count());
        // Two columns 100 apart now centre at -50 and 50, reusing the first two pooled items.
        Assert.Equal(new[] { -50f, 50f }, items.Take(2).Select(t => t.localPosition.x));
    }
}
