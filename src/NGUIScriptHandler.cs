/// <summary>
/// Byte-backed UI handler kinds, numbered contiguously from zero to twelve in declaration order
/// with no gaps.
/// </summary>
public enum NGUIScriptHandler : byte
{
    OnClick = 0,
    OnPointerDown = 1,
    OnPointerUp = 2,
    OnSelect = 3,
    OnUpdateSelect = 4,
    OnPointerEnter = 5,
    OnPointerExit = 6,
    OnDragStart = 7,
    OnDrag = 8,
    OnDragStop = 9,
    OnDragDropStart = 10, // 0x0A
    OnDragDropRelease = 11, // 0x0B
    OnTooltip = 12, // 0x0C
}
