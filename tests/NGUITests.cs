/*
 * Checks the flow-light animation's per-frame material values and the shader loader's choice
 * between a bundled shader file and the built-in name. The shader tests build a temporary
 * streaming-assets folder whose one file names itself differently from the built-in shader, so the
 * returned name shows which source was used.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class NGUITests
{
    [Fact]
    public void FlowLightSweepsPausesThreeSecondsAndPlaysAgain()
    {
        var go = new GameObject("flow");
        go.AddComponent<NGUILazyTexture>();
        go.AddComponent<NGUIFlowTexture>();
        Material drawn = null;
        go.GetComponent<NGUILazyTexture>().onRender += m => drawn = m;

        Host.RunFrame();
        Assert.Equal(0.02f, drawn.GetFloat("_FlowLightOffset"), 4);
        Assert.Equal(1f, drawn.GetFloat("_IsOpenFlowLight"));
        // sweep counts the first frame too, so 45 or 46 frames in all keep the light on, leaving
        // room for frame rounding.
        int sweep = 1;
        while (drawn.GetFloat("_IsOpenFlowLight") == 1f)
        {
            Host.RunFrame();
            sweep++;
        }
        Assert.InRange(sweep, 45, 46);

        for (int frame = 1; frame < 3f / Host.Step; frame++)
        {
            Host.RunFrame();
            Assert.Equal(0f, drawn.GetFloat("_IsOpenFlowLight"));
        }
        // The restart may land one frame late, depending on how 3 seconds divides into Host.Step.
        Host.RunFrame();
        if (drawn.GetFloat("_IsOpenFlowLight") == 0f)
            Host.RunFrame();
        Assert.Equal(1f, drawn.GetFloat("_IsOpenFlowLight"));
        Assert.Equal(0.02f, drawn.GetFloat("_FlowLightOffset"), 4);
    }

    static string ShaderAssets()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        Directory.CreateDirectory(Path.Combine(dir, "gl-shader", "NGUI"));
        File.WriteAllText(Path.Combine(dir, "gl-shader", "NGUI", "Unlit - Transparent Colored.shader"),
            "Shader \"Bundled/Transparent Colored\" {\n}\n");
        return dir;
    }

    [Fact]
    public void ShaderLookupLoadsTheMappedBundle()
    {
        Application.isPlaying = true;
        Application.streamingAssetsPath = ShaderAssets();

        Assert.Equal("Bundled/Transparent Colored", NGUIShaderMgr.Load("Unlit/Transparent Colored").name);
    }

    [Fact]
    public void ShaderLookupFallsBackToTheBuiltInName()
    {
        Application.isPlaying = true;
        Application.streamingAssetsPath = ShaderAssets();

        Assert.Equal("Unlit/Text", NGUIShaderMgr.Load("Unlit/Text").name);
        // Loading by path with true gives null when no file exists, with no built-in fallback.
        Assert.Null(NGUIShaderMgr.Load("gl-shader/NGUI/Unlit - Text", true));
        // Outside play mode a name lookup returns the built-in shader, while a path lookup still
        // reads the file.
        Application.isPlaying = false;
        try
        {
            Assert.Equal("Unlit/Transparent Colored", NGUIShaderMgr.Load("Unlit/Transparent Colored").name);
            Assert.Equal("Bundled/Transparent Colored",
                NGUIShaderMgr.Load("gl-shader/NGUI/Unlit - Transparent Colored", true).name);
        }
        finally
        {
            Application.isPlaying = true;
        }
    }
}
