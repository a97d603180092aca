/// <summary>
/// Read-only access to four BlockFooter views: footer, init, default and valid init footers.
/// </summary>
public interface PolygonFooter
{
    BlockFooter footer { get; }
    BlockFooter initFooter { get; }
    BlockFooter defaultFooter { get; }
    BlockFooter[] validInitFooters { get; }
}
