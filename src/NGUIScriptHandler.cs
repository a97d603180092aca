/// <summary>
/// Byte codes for UI events forwarded to scripts; the values are matched by number, so renumbering
/// breaks existing handlers.
/// </summary>
public enum NGUIScriptHandler : byte
{
    OnClick = (byte)0,
    OnPointerDown = (byte)1,
    OnPointerUp = (byte)2,
    OnSelect = (byte)3,
    OnUpdateSelect = (byte)4,
    OnPointerEnter = (byte)5,
    OnPointerExit = (byte)6,
    OnDragStart = (byte)7,
    OnDrag = (byte)8,
    OnDragStop = (byte)9,
    OnDragDropStart = (byte)10, // 0x0A
    OnDragDropRelease = (byte)11, // 0x0B
    OnTooltip = (byte)12, // 0x0C
}
