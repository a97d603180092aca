/*
 * File payload kinds numbered zero to two, with Raw as the default value.
 */
namespace Waste
{
    public enum Xpq3FileType
    {
        Raw,
        AssetBundle,
        Texture2D,
    }
}
