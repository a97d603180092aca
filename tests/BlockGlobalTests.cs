/*
 * xUnit tests that drive BlockGlobal through Lua chunks run by Game.Lua, comparing the returned
 * text with space-joined expected values. They also inspect the static state that BlockGlobal
 * keeps afterwards. Because that state is static, each Lua test calls Game.Start before doing
 * anything.
 */
using BlockData;
using UnityEngine;
using Xunit;

public class BlockGlobalTests
{
    [Fact]
    public void LevelPackagesThroughLua()
    {
        Game.Start();

        // The expected text has IsValidPackage accept 'novice' for the NOVICE package but reject
        // 'nope'. It also has GetBlockCount(2) return two values, 3 and 1.
        Assert.Equal("true false NOVICE 3 1", Game.Lua(@"
            BlockGlobal.CreatePackage()
            BlockGlobal.LoadPackage('NOVICE')
            local count, fake = BlockGlobal.GetBlockCount(2)
            result = table.concat({tostring(BlockGlobal.IsValidPackage('novice')),
                tostring(BlockGlobal.IsValidPackage('nope')), BlockGlobal.GetPackageName(), count, fake}, ' ')"));
        // The loaded package's first two levels are expected to be numbered 0 and 1, and entry 1
        // of level 1's data is expected to be the bytes 1, 0, 1, 1.
        Assert.Equal(new[] { 0, 1 }, new[] { BlockGlobal.mPackage.levels[0].num, BlockGlobal.mPackage.levels[1].num });
        Assert.Equal(new byte[] { 1, 0, 1, 1 }, BlockGlobal.mPackage.levels[1].level[1]);
    }

    [Fact]
    public void LevelsCountFromOneAndAMissingPackageIsEmpty()
    {
        Game.Start();

        // With NOVICE loaded, level numbers 0 and 3 are expected to be invalid and 1 and 2 valid.
        // After loading the missing 'nope', no level is valid, yet the package name still reads
        // 'nope'.
        Assert.Equal("false true true false / true false nope", Game.Lua(@"
            local v = BlockGlobal.IsValidLevel
            BlockGlobal.LoadPackage('NOVICE')
            local novice = {tostring(v(0)), tostring(v(1)), tostring(v(2)), tostring(v(3))}
            BlockGlobal.LoadPackage('nope')
            result = table.concat(novice, ' ') .. ' / ' .. tostring(v(0)) .. ' ' .. tostring(v(1)) .. ' ' .. BlockGlobal.GetPackageName()"));
    }

    [Fact]
    public void BoardSettingsThroughLua()
    {
        Game.Start();

        // SetBlockCount(4) with no second argument is expected to keep the fake count of 2 from
        // the call before. GetBlockCount with no argument and with 0 should both give 4 and 2. The
        // board tile range is expected to be 12 and 20.
        Assert.Equal("4 2 4 2 3 5 12 20", Game.Lua(@"
            BlockGlobal.LoadPackage('NOVICE')
            BlockGlobal.SetBlockCount(5, 2)
            BlockGlobal.SetBlockCount(4)
            local count, fake = BlockGlobal.GetBlockCount()
            local count0, fake0 = BlockGlobal.GetBlockCount(0)
            BlockGlobal.SetTileSpinCount(3, 5)
            local min, max = BlockGlobal.GetTileSpinCount()
            local low, high = BlockGlobal.GetBoardTileCount()
            result = table.concat({count, fake, count0, fake0, min, max, low, high}, ' ')"));
        Assert.True(BlockGlobal.mIsFake);
        // An explicit fake count of 0 is expected to turn mIsFake off again.
        Game.Lua("BlockGlobal.SetBlockCount(4, 0)");
        Assert.False(BlockGlobal.mIsFake);
    }

    [Fact]
    public void PackageProgressAndBlockColours()
    {
        // The four levels are: cleared; locked; cleared; cleared and locked.
        var package = new Package
        {
            levels = new[]
            {
                new Level { isClear = true },
                new Level { locked = true },
                new Level { isClear = true },
                new Level { isClear = true, locked = true },
            }
        };

        // ClearCount(3) is expected to give 2, and ClearCount() 3 for the three cleared levels.
        // OpenCount gives 2, matching the two unlocked levels.
        Assert.Equal(2, package.ClearCount(3));
        Assert.Equal(3, package.ClearCount());
        Assert.Equal(2, package.OpenCount());
        Assert.Equal(4, package.GetCount());

        Color32 pink = BlockGlobal.BlockColor[0], last = BlockGlobal.BlockColor[12];
        Assert.Equal(new byte[] { 255, 192, 203, 255 }, new[] { pink.r, pink.g, pink.b, pink.a });
        Assert.Equal(new byte[] { 0x50, 0x4A, 0x4B, 255 }, new[] { last.r, last.g, last.b, last.a });
    }
}
