/// <summary>
/// Each value is a distinct single bit, so masks combine with bitwise OR.
/// </summary>
public enum MASK_TYPE
{
    mask_t_encrypt = 1,
    mask_t_compress = 2,
    mask_t_intersvr = 4,
    mask_t_no_encrypt = 16, // 0x00000010
    mask_t_min_head = 32, // 0x00000020
}
