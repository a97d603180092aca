/*
 * Runs a one-line main.lua, then reads back the types it stored in result.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void PlayerRunsLuaMainWithTheGameRegistered()
    {
        Game.Start("result = type(BlockGlobal.LoadPackage) .. ' ' .. type(BlockPackagePage.ReSet)");

        Assert.Equal("function function", Game.Lua(""));
    }
}
