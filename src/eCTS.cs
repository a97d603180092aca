/// <summary>
/// Client-to-server message ids. Ranges group features: 1-4 gate, 10-11 home login, 50-70 room,
/// 101-111 account, 1030+ pvp. Ids must match the server exactly, and the same number can mean a
/// different message in eSTC.
/// </summary>
public enum eCTS
{
    empty = 0,
    login_gate = 1,
    get_home_list = 2,
    get_cfg = 3,
    agree_service = 4,
    login_home = 10, // 0x0000000A
    relogin_home = 11, // 0x0000000B
    room_verify = 50, // 0x00000032
    room_select_req = 51, // 0x00000033
    room_ready_req = 52, // 0x00000034
    room_start_req = 53, // 0x00000035
    room_pause_req = 54, // 0x00000036
    room_command = 55, // 0x00000037
    room_touch = 56, // 0x00000038
    room_msg = 57, // 0x00000039
    room_progress = 58, // 0x0000003A
    room_fight_result = 59, // 0x0000003B
    room_visit_verify = 60, // 0x0000003C
    room_end_fight_req = 61, // 0x0000003D
    room_ping = 70, // 0x00000046
    acct_charlist = 101, // 0x00000065
    acct_create = 102, // 0x00000066
    get_char_info = 103, // 0x00000067
    acct_tranning = 104, // 0x00000068
    reset_nickname = 105, // 0x00000069
    reset_title = 106, // 0x0000006A
    fight_teach = 107, // 0x0000006B
    system_boot = 108, // 0x0000006C
    close_boot = 109, // 0x0000006D
    get_other_charinfo = 110, // 0x0000006E
    clear_cd = 111, // 0x0000006F
    pvp_quick_reg = 1030, // 0x00000406
    pvp_quick_unreg = 1031, // 0x00000407
    pvp_qr_reg = 1032, // 0x00000408
    pvp_qr_confirm = 1033, // 0x00000409
    pvp_quick_confim = 1034, // 0x0000040A
    pvp_elo_reg = 1035, // 0x0000040B
    pvp_elo_unreg = 1036, // 0x0000040C
    pvp_elo_rank = 1037, // 0x0000040D
    pvp_elo_result = 1038, // 0x0000040E
    pvp_get_video_list = 1039, // 0x0000040F
    pvp_get_video = 1040, // 0x00000410
}
