using System;
using System.IO;
using LuaInterface;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the player as its start command does and runs Lua in the state that GameApp opens.
/// </summary>
static class Game
{
    public static readonly string Assets = Path.Combine(AppContext.BaseDirectory, "assets");

    /// <summary>On the shipped assets, or on a new folder that holds only the given lua/main.</summary>
    public static void Start(string main = null)
    {
        string dir = Assets;
        if (main != null)
        {
            dir = Directory.CreateTempSubdirectory().FullName;
            Directory.CreateDirectory(Path.Combine(dir, "lua"));
            File.WriteAllText(Path.Combine(dir, "lua", "main.lua"), main);
        }
        Assert.Equal(0, Program.Main(new[] { dir }));
    }

    /// <summary>Runs a chunk and gives back its global result as text.</summary>
    public static string Lua(string chunk)
    {
        LuaRgsHelper.DoString(chunk);
        LuaRgsHelper.L.GetGlobal("result");
        string result = LuaRgsHelper.L.ToString(-1, false);
        LuaRgsHelper.L.Pop(1);
        return result;
    }
}
