/// <summary>
/// The texture widget whose draw call NGUIFlowTexture animates.
/// </summary>
public class NGUILazyTexture : UITexture
{
}
