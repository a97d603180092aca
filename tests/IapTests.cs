/*
 * Drives the store plug-in bridge with plug-in messages and direct calls, and checks what reaches
 * Lua by recording every OnEvent call into a Lua table. Each test starts the game first so the
 * bridge object and Lua state exist, then reads the newest recorded event as text.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class IapTests
{
    static string LastEvent() => Game.Lua("result = events[#events]");

    static void StartRecording()
    {
        Game.Start();
        // OnEvent joins its arguments with spaces, so each event becomes one string such as
        // "IAP_RST_OK 3 coins".
        Game.Lua("events = {} function OnEvent(...) events[#events + 1] = table.concat({...}, ' ') end");
    }

    [Fact]
    public void StoreBridgeStartsAndRecordsPurchases()
    {
        StartRecording();

        Assert.Equal("iap_apple", iap.instance.gameObject.name);
        Assert.Equal("GameApp", iap.instance.transform.parent.gameObject.name);

        iap.instance.CallbackFromPlugin("buy_rst gem_pack");
        string[] first = LastEvent().Split(' ');
        // The middle field is a number not fixed here; the next purchase must give that number
        // plus one.
        Assert.Equal(new[] { "IAP_RST_OK", "gem_pack" }, new[] { first[0], first[2] });
        iap.instance.BuyItem("coins");
        Assert.Equal($"IAP_RST_OK {int.Parse(first[1]) + 1} coins", LastEvent());

        // A fresh cache folder makes the first call write dev_id.txt instead of reading an earlier
        // one, and the second call must keep that id.
        Application.temporaryCachePath = Directory.CreateTempSubdirectory().FullName;
        iap.GenTstUUID();
        string made = iap.device_id;
        Assert.Equal(made, File.ReadAllText(Path.Combine(Application.temporaryCachePath, "dev_id.txt")));
        iap.GenTstUUID();
        Assert.Equal(made, iap.device_id);
    }

    [Fact]
    public void PlugInAnswersUnpaidAndNobodySignedIn()
    {
        StartRecording();

        iap.instance.ShowShop();
        Assert.Equal("IAP_RST_ERR unpaid", LastEvent());
        // Clearing events first makes the next check prove that Restore raised its own error.
        Game.Lua("events = {}");
        iap.instance.Restore();
        Assert.Equal("IAP_RST_ERR unpaid", LastEvent());

        iap.device_id = "token";
        iap.instance.StartLogin();
        Assert.Equal("token", iap.device_id);
        Assert.True(iap.instance.tokenisok);

        var log = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(log);
        try
        {
            // Only the alert of kind 5 may print; the call with 0 must add nothing to the log.
            iap.instance.AlertMsg(0, "x");
            iap.instance.AlertMsg(5, "come back");
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Equal("store plug-in: alert 5 come back", log.ToString().Trim());
    }

    [Fact]
    public void AdAndEeaMessagesReachTheScripts()
    {
        StartRecording();

        iap.instance.CallbackFromPlugin("eea 1");
        Assert.Equal(1, GameGlobal.IsEEA);
        Assert.Equal("BLOCKFUN_FLUSH_EEA", LastEvent());
        iap.instance.CallbackFromPlugin("admob_reward onRewarded coin 10");
        Assert.Equal("admob_reward onRewarded coin 10", LastEvent());
        iap.instance.CallbackFromPlugin("admob_banner onAdFailedToLoad 3");
        Assert.Equal("admob_banner onAdFailedToLoad 3", LastEvent());

        Game.Lua("events = {}");
        iap.instance.CallbackFromPlugin("admob_inters onSomethingElse");
        iap.instance.CallbackFromPlugin("nonsense here");
        Assert.Equal("0", Game.Lua("result = #events"));
    }
}
