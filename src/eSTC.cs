/// <summary>
/// Server-to-client message ids. Room ids are shifted from eCTS: room_command is 55 on send but 58
/// here. Pvp replies also drift: from 1033 on, the reply number no longer equals its request
/// number. Always decode with this enum, not eCTS.
/// </summary>
public enum eSTC
{
    empty = 0,
    login_gate_rsp = 1,
    get_home_list_rsp = 2,
    get_cfg_rsp = 3,
    system_notify = 5,
    con_home_ok = 9,
    login_home_rsp = 10, // 0x0000000A
    relogin_home_rsp = 11, // 0x0000000B
    kick = 20, // 0x00000014
    room_connect = 50, // 0x00000032
    room_verify_res = 51, // 0x00000033
    room_in = 52, // 0x00000034
    room_out = 53, // 0x00000035
    room_select = 54, // 0x00000036
    room_all_ready = 55, // 0x00000037
    room_all_start = 56, // 0x00000038
    room_pause = 57, // 0x00000039
    room_command = 58, // 0x0000003A
    room_sync = 59, // 0x0000003B
    room_ping = 60, // 0x0000003C
    room_touch = 61, // 0x0000003D
    room_msg = 62, // 0x0000003E
    room_progress = 63, // 0x0000003F
    room_fight_result = 64, // 0x00000040
    room_refresh_prop = 65, // 0x00000041
    room_nearby_found = 90, // 0x0000005A
    room_nearby_lost = 91, // 0x0000005B
    room_nearby_apply = 92, // 0x0000005C
    room_nearby_error = 93, // 0x0000005D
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
    notice = 112, // 0x00000070
    pvp_alloc_ok = 990, // 0x000003DE
    pvp_visit_ok = 991, // 0x000003DF
    pvp_quick_reg_res = 1030, // 0x00000406
    pvp_quick_unreg_res = 1031, // 0x00000407
    pvp_quick_match_res = 1032, // 0x00000408
    pvp_qr_reg_res = 1033, // 0x00000409
    pvp_qr_confirm_res = 1034, // 0x0000040A
    pvp_qr_match_res = 1035, // 0x0000040B
    pvp_quick_confirm_res = 1036, // 0x0000040C
    pvp_elo_reg_res = 1037, // 0x0000040D
    pvp_elo_unreg_res = 1038, // 0x0000040E
    pvp_elo_rank_res = 1039, // 0x0000040F
    pvp_elo_pre_result = 1040, // 0x00000410
    pvp_elo_result = 1041, // 0x00000411
    pvp_elo_match = 1042, // 0x00000412
    pvp_get_video_list_res = 1043, // 0x00000413
    pvp_get_video = 1044, // 0x00000414
}
