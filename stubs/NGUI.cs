// Stand-in for NGUI, the UI plug-in that draws the game's widgets: only the members that the game's
// scripts call. A frame's render hands each widget's onRender the material of its draw call.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public delegate void OnRenderCallback(Material mat);

    public OnRenderCallback onRender;
    Material mDrawCallMaterial;

    public Material material { get; set; }

    internal void Render() => onRender?.Invoke(mDrawCallMaterial ??= new Material(material));
}

public class UIBasicSprite : UIWidget
{
    public enum Flip
    {
        Nothing,
        Horizontally,
        Vertically,
        Both,
    }

    public Flip flip { get; set; }
}

public class UISprite : UIBasicSprite
{
    public string spriteName { get; set; }
}

public class UITexture : UIBasicSprite { }
