/*
 * Keeps the game's display text for two languages in one static two-dimensional string array and
 * gives each position a named integer. A lookup takes a row from the LANGUAGE_ constants and a
 * column from the string-id constants, as in TEXT[LANGUAGE_ENGLISH, DIALOG_CONFIRM], and returns
 * the stored string unchanged. Many entries still hold {n} format items and bracketed hex color
 * tags that the reader fills in or renders. The class has no methods and only one field, the array
 * every caller reads. Ids and entries are matched purely by position, so the two must always
 * change together.
 */
using UnityEngine;

/// <summary>
/// The class is not static, but it has no instance members, so an instance would hold nothing and
/// all access goes through the type name. The constants are compile-time values copied into each
/// place that uses them. TEXT is built by the type's static initializer the first time that field
/// is touched.
/// </summary>
public class StringData
{
	/// <summary>
	/// Row index for the Chinese text. TEXT[LANGUAGE_CHINESE, id] reads from the first braced block
	/// of the initializer.
	/// </summary>
	public const int LANGUAGE_CHINESE = 0;
	/// <summary>
	/// Row index for the English text, the second braced block. Any first index outside 0 to
	/// LANGUAGE_COUNT - 1 makes the array access throw IndexOutOfRangeException, so a stored
	/// language setting must be kept within that range before it is used here.
	/// </summary>
	public const int LANGUAGE_ENGLISH = 1;
	/// <summary>
	/// Number of rows in TEXT. A third language needs a third braced block with as many entries as
	/// the others, a new LANGUAGE_ constant equal to 2, and this count raised to 3. A rectangular
	/// initializer whose rows differ in length does not compile, so a short row is caught at build
	/// time, not at runtime.
	/// </summary>
	public const int LANGUAGE_COUNT = 2;

	/// <summary>
	/// String ids start here. Each one is a column index into TEXT, numbered from 0 with no gaps up
	/// to 670. Because the initializer is positional, the entry for an id is simply the id-th
	/// string in each row. Inserting a string in the middle means inserting it at the same place in
	/// both rows and adding one to every later constant; otherwise every later lookup returns its
	/// neighbour's text.
	/// </summary>
	public const int DAILY_LOGIN_TITLE = 0;
	/// <summary>
	/// Holds a single {0} slot in both rows for the day number. Formatting with 3, for example,
	/// puts 3 where {0} stands.
	/// </summary>
	public const int DAILY_LOGIN_DAY = 1;
	/// <summary>
	/// Holds two format items, {0} and {1}. The Chinese row separates them with a multiplication
	/// sign and the English row with an asterisk. A caller must pass both arguments, or
	/// string.Format throws a FormatException for the index it cannot fill.
	/// </summary>
	public const int DAILY_LOGIN_AMOUNT = 2;
	public const int DAILY_LOGIN_GET = 3;
	/// <summary>
	/// The Chinese entry holds a \n line break and a [ffff00]…[-] pair. Square brackets are not
	/// format items, so string.Format passes them through untouched; they become color only in a
	/// label that interprets such tags.
	/// </summary>
	public const int TEST_DRIVE_USED_UP = 4;
	/// <summary>
	/// Display names for currencies and consumables, ids 5 to 10. The last three, NAME_N2O,
	/// NAME_DASH and NAME_MAGNET (8, 9, 10), come back in the same order in the EQUIP_*_DESC
	/// entries, so EQUIP_x_DESC = NAME_x + 246, for example 8 + 246 = 254.
	/// </summary>
	public const int NAME_COIN = 5;
	public const int NAME_DIAMOND = 6;
	public const int NAME_GAS = 7;
	public const int NAME_N2O = 8;
	public const int NAME_DASH = 9;
	public const int NAME_MAGNET = 10;
	/// <summary>
	/// Four shop tab labels, ids 11 to 14. They are separate entries from the NAME_ block even
	/// where the Chinese words are the same, so editing one leaves the other as it was.
	/// </summary>
	public const int SHOP_TAB_DIAMOND = 11;
	public const int SHOP_TAB_COIN = 12;
	public const int SHOP_TAB_CAR_PACK = 13;
	public const int SHOP_TAB_ITEM = 14;
	/// <summary>
	/// Holds one {0} slot for the discount figure. The Chinese row adds a suffix after it, while
	/// the English row is the bare slot, so in English the argument appears alone.
	/// </summary>
	public const int SHOP_DISCOUNT = 15;
	/// <summary>
	/// Names of the shop's packs, ids 16 to 29: four diamond, four coin, one gas, one item pack and
	/// four car packs. The description block from 47 to 60 lists the same fourteen items in the
	/// same order, so SHOP_x_DESC = SHOP_x_NAME + 31. For example, SHOP_CAR_PACK_NAME_4 at 29 plus
	/// 31 gives 60, which is SHOP_CAR_PACK_DESC_4.
	/// </summary>
	public const int SHOP_DIAMOND_NAME_1 = 16;
	public const int SHOP_DIAMOND_NAME_2 = 17;
	public const int SHOP_DIAMOND_NAME_3 = 18;
	public const int SHOP_DIAMOND_NAME_4 = 19;
	/// <summary>
	/// Amount lines, ids 30 to 46: seventeen entries against the fourteen names. After
	/// SHOP_GAS_AMOUNT this block adds N2O, dash and magnet lines that have no name entry. The
	/// name-plus-14 offset therefore holds only through gas: SHOP_GAS_NAME at 24 plus 14 gives 38,
	/// which is SHOP_GAS_AMOUNT. For the item pack, 25 plus 14 gives 39, which is SHOP_N2O_AMOUNT,
	/// not SHOP_ITEM_PACK_AMOUNT at 42.
	/// </summary>
	public const int SHOP_COIN_NAME_1 = 20;
	public const int SHOP_COIN_NAME_2 = 21;
	public const int SHOP_COIN_NAME_3 = 22;
	public const int SHOP_COIN_NAME_4 = 23;
	public const int SHOP_GAS_NAME = 24;
	public const int SHOP_ITEM_PACK_NAME = 25;
	public const int SHOP_CAR_PACK_NAME_1 = 26;
	public const int SHOP_CAR_PACK_NAME_2 = 27;
	public const int SHOP_CAR_PACK_NAME_3 = 28;
	/// <summary>
	/// These three amount lines follow the NAME_N2O, NAME_DASH, NAME_MAGNET order, so each one is
	/// its name id plus 31: 8 + 31 = 39, 9 + 31 = 40, 10 + 31 = 41. Each holds one {0} slot for the
	/// count.
	/// </summary>
	public const int SHOP_CAR_PACK_NAME_4 = 29;
	public const int SHOP_DIAMOND_AMOUNT_1 = 30;
	public const int SHOP_DIAMOND_AMOUNT_2 = 31;
	/// <summary>
	/// Holds three lines joined by \n\r in both rows, so it takes up three lines of height wherever
	/// it is shown.
	/// </summary>
	public const int SHOP_DIAMOND_AMOUNT_3 = 32;
	/// <summary>
	/// Four car-pack amount lines, ids 43 to 46. They are the last entries of the amount block,
	/// directly before the descriptions.
	/// </summary>
	public const int SHOP_DIAMOND_AMOUNT_4 = 33;
	public const int SHOP_COIN_AMOUNT_1 = 34;
	public const int SHOP_COIN_AMOUNT_2 = 35;
	public const int SHOP_COIN_AMOUNT_3 = 36;
	/// <summary>
	/// Descriptions, ids 47 to 60 (see the +31 rule at the names). In the Chinese row, ids 48 to 54
	/// hold both {0} and {1}, while the English entries at 48 to 50 and 52 to 54 hold only {0}.
	/// Passing two arguments satisfies both rows, because string.Format ignores arguments that no
	/// item refers to.
	/// </summary>
	public const int SHOP_COIN_AMOUNT_4 = 37;
	public const int SHOP_GAS_AMOUNT = 38;
	public const int SHOP_N2O_AMOUNT = 39;
	public const int SHOP_DASH_AMOUNT = 40;
	public const int SHOP_MAGNET_AMOUNT = 41;
	public const int SHOP_ITEM_PACK_AMOUNT = 42;
	public const int SHOP_CAR_PACK_AMOUNT_1 = 43;
	public const int SHOP_CAR_PACK_AMOUNT_2 = 44;
	public const int SHOP_CAR_PACK_AMOUNT_3 = 45;
	public const int SHOP_CAR_PACK_AMOUNT_4 = 46;
	public const int SHOP_DIAMOND_DESC_1 = 47;
	public const int SHOP_DIAMOND_DESC_2 = 48;
	public const int SHOP_DIAMOND_DESC_3 = 49;
	public const int SHOP_DIAMOND_DESC_4 = 50;
	/// <summary>
	/// Gift texts come in three parallel blocks of 22 entries each: names 61 to 82, descriptions 83
	/// to 104 and hints 105 to 126, all in the same item order. So GIFT_DESC_x = GIFT_NAME_x + 22
	/// and GIFT_HINT_x = GIFT_NAME_x + 44; for the big gift, 82 + 22 = 104 and 82 + 44 = 126.
	/// Adding a gift means adding one entry to each block at matching positions.
	/// </summary>
	public const int SHOP_COIN_DESC_1 = 51;
	/// <summary>
	/// GIFT_NAME_FIRST_PAY and GIFT_NAME_FIRST_PAY_2 have the same Chinese text. Their descriptions
	/// at 84 and 85 differ, so the id, not the displayed name, tells them apart.
	/// </summary>
	public const int SHOP_COIN_DESC_2 = 52;
	public const int SHOP_COIN_DESC_3 = 53;
	public const int SHOP_COIN_DESC_4 = 54;
	public const int SHOP_GAS_DESC = 55;
	public const int SHOP_ITEM_PACK_DESC = 56;
	public const int SHOP_CAR_PACK_DESC_1 = 57;
	public const int SHOP_CAR_PACK_DESC_2 = 58;
	public const int SHOP_CAR_PACK_DESC_3 = 59;
	public const int SHOP_CAR_PACK_DESC_4 = 60;
	/// <summary>
	/// Eleven test-drive gifts, ids 71 to 81, so GIFT_NAME_TEST_DRIVE_n = 70 + n for n from 1 to
	/// 11. An n outside that range does not fail; it lands on a neighbouring gift. n = 0 gives
	/// GIFT_NAME_DRIFT_2 at 70, and n = 12 gives GIFT_NAME_BIG at 82.
	/// </summary>
	public const int GIFT_NAME_ITEM_PACK = 61;
	public const int GIFT_NAME_FIRST_PAY = 62;
	public const int GIFT_NAME_FIRST_PAY_2 = 63;
	public const int GIFT_NAME_BEGINNER = 64;
	public const int GIFT_NAME_ADVANCED = 65;
	public const int GIFT_NAME_N2O = 66;
	public const int GIFT_NAME_DASH = 67;
	public const int GIFT_NAME_MAGNET = 68;
	public const int GIFT_NAME_DRIFT = 69;
	public const int GIFT_NAME_DRIFT_2 = 70;
	public const int GIFT_NAME_TEST_DRIVE_1 = 71;
	public const int GIFT_NAME_TEST_DRIVE_2 = 72;
	/// <summary>
	/// Descriptions, each GIFT_NAME_x + 22. The Chinese entries here have no format items, so they
	/// can be shown without formatting in that row.
	/// </summary>
	public const int GIFT_NAME_TEST_DRIVE_3 = 73;
	public const int GIFT_NAME_TEST_DRIVE_4 = 74;
	public const int GIFT_NAME_TEST_DRIVE_5 = 75;
	public const int GIFT_NAME_TEST_DRIVE_6 = 76;
	public const int GIFT_NAME_TEST_DRIVE_7 = 77;
	public const int GIFT_NAME_TEST_DRIVE_8 = 78;
	public const int GIFT_NAME_TEST_DRIVE_9 = 79;
	public const int GIFT_NAME_TEST_DRIVE_10 = 80;
	public const int GIFT_NAME_TEST_DRIVE_11 = 81;
	public const int GIFT_NAME_BIG = 82;
	/// <summary>
	/// Eleven test-drive descriptions, GIFT_DESC_TEST_DRIVE_n = 92 + n. In the Chinese row they
	/// name the same cars, in the same order, as CAR_NAME_2 through CAR_NAME_12, so description n
	/// pairs with CAR_NAME_(n+1). For example, n = 1 at 93 matches CAR_NAME_2 at 231, and n = 11 at
	/// 103 matches CAR_NAME_12 at 241.
	/// </summary>
	public const int GIFT_DESC_ITEM_PACK = 83;
	public const int GIFT_DESC_FIRST_PAY = 84;
	public const int GIFT_DESC_FIRST_PAY_2 = 85;
	public const int GIFT_DESC_BEGINNER = 86;
	public const int GIFT_DESC_ADVANCED = 87;
	public const int GIFT_DESC_N2O = 88;
	public const int GIFT_DESC_DASH = 89;
	public const int GIFT_DESC_MAGNET = 90;
	public const int GIFT_DESC_DRIFT = 91;
	public const int GIFT_DESC_DRIFT_2 = 92;
	public const int GIFT_DESC_TEST_DRIVE_1 = 93;
	public const int GIFT_DESC_TEST_DRIVE_2 = 94;
	/// <summary>
	/// Hints, each GIFT_NAME_x + 44. In the Chinese row, GIFT_HINT_FIRST_PAY and
	/// GIFT_HINT_FIRST_PAY_2 (106, 107) take one {0}, and each of the eleven test-drive hints (115
	/// to 125) takes one {0}. The other hints from 105 to 114 have no slots.
	/// </summary>
	public const int GIFT_DESC_TEST_DRIVE_3 = 95;
	public const int GIFT_DESC_TEST_DRIVE_4 = 96;
	public const int GIFT_DESC_TEST_DRIVE_5 = 97;
	public const int GIFT_DESC_TEST_DRIVE_6 = 98;
	public const int GIFT_DESC_TEST_DRIVE_7 = 99;
	public const int GIFT_DESC_TEST_DRIVE_8 = 100;
	public const int GIFT_DESC_TEST_DRIVE_9 = 101;
	public const int GIFT_DESC_TEST_DRIVE_10 = 102;
	public const int GIFT_DESC_TEST_DRIVE_11 = 103;
	public const int GIFT_DESC_BIG = 104;
	/// <summary>
	/// GIFT_HINT_TEST_DRIVE_n = 114 + n. In Chinese all eleven share one text whose {0} sits inside
	/// a white [ffffff] span, so the formatted value shows in that color where tags are
	/// interpreted.
	/// </summary>
	public const int GIFT_HINT_ITEM_PACK = 105;
	public const int GIFT_HINT_FIRST_PAY = 106;
	public const int GIFT_HINT_FIRST_PAY_2 = 107;
	public const int GIFT_HINT_BEGINNER = 108;
	public const int GIFT_HINT_ADVANCED = 109;
	public const int GIFT_HINT_N2O = 110;
	public const int GIFT_HINT_DASH = 111;
	public const int GIFT_HINT_MAGNET = 112;
	public const int GIFT_HINT_DRIFT = 113;
	public const int GIFT_HINT_DRIFT_2 = 114;
	public const int GIFT_HINT_TEST_DRIVE_1 = 115;
	/// <summary>
	/// The Chinese entry takes two arguments, {0} and then {1}, in the order they appear in the
	/// sentence; swapping them swaps the two numbers shown.
	/// </summary>
	public const int GIFT_HINT_TEST_DRIVE_2 = 116;
	/// <summary>
	/// GIFT_GET_NOW and GIFT_CHARGE (127, 128) have the same Chinese text but are separate entries,
	/// so changing one leaves the other as it was.
	/// </summary>
	public const int GIFT_HINT_TEST_DRIVE_3 = 117;
	public const int GIFT_HINT_TEST_DRIVE_4 = 118;
	public const int GIFT_HINT_TEST_DRIVE_5 = 119;
	public const int GIFT_HINT_TEST_DRIVE_6 = 120;
	public const int GIFT_HINT_TEST_DRIVE_7 = 121;
	public const int GIFT_HINT_TEST_DRIVE_8 = 122;
	public const int GIFT_HINT_TEST_DRIVE_9 = 123;
	public const int GIFT_HINT_TEST_DRIVE_10 = 124;
	public const int GIFT_HINT_TEST_DRIVE_11 = 125;
	public const int GIFT_HINT_BIG = 126;
	/// <summary>
	/// Unlock heading and its explanation. In Chinese the explanation at 138 holds two [ffcc00]…[-]
	/// spans and no format items.
	/// </summary>
	public const int GIFT_GET_NOW = 127;
	public const int GIFT_CHARGE = 128;
	/// <summary>
	/// Seven mode names, ids 139 to 145. The six playable modes, in the order rank, time, impact,
	/// coin, survival, drift, come back in later blocks at fixed offsets: goal = name + 7, rule =
	/// name + 15, HUD = name + 22 and LEVEL_MEDAL = name + 41, with survival matching the _LIFE
	/// entries. Drift at 144 gives 151, 159, 166 and 185. MODE_NAME_TEST_DRIVE at 145 is the one
	/// name with no matching entry in those blocks.
	/// </summary>
	public const int SHOP_SPECIAL = 129;
	public const int MARK_NEW = 130;
	public const int CHAPTER_NAME_1 = 131;
	public const int CHAPTER_NAME_2 = 132;
	public const int CHAPTER_NAME_3 = 133;
	public const int CHAPTER_NAME_4 = 134;
	public const int CHAPTER_NAME_5 = 135;
	/// <summary>
	/// Goal texts, ids 146 to 151. In the Chinese row each takes one {0}: a place, a time, or a
	/// count of cars, coins, lives or drift points.
	/// </summary>
	public const int CHAPTER_NAME_6 = 136;
	public const int CHAPTER_UNLOCK_CONDITION = 137;
	public const int CHAPTER_UNLOCK_DESC = 138;
	public const int MODE_NAME_RANK = 139;
	public const int MODE_NAME_TIME = 140;
	public const int MODE_NAME_IMPACT = 141;
	/// <summary>
	/// These two tip entries sit between the six goals and the rules. They are why the rule offset
	/// from a mode name is 15 (seven names, six goals, two tips) and not 13.
	/// </summary>
	public const int MODE_NAME_COIN = 142;
	public const int MODE_NAME_SURVIVAL = 143;
	/// <summary>
	/// Six rule lines, each MODE_NAME_x + 15. For example, MODE_NAME_COIN at 142 gives
	/// MODE_RULE_COIN at 157.
	/// </summary>
	public const int MODE_NAME_DRIFT = 144;
	public const int MODE_NAME_TEST_DRIVE = 145;
	public const int MODE_GOAL_RANK = 146;
	public const int MODE_GOAL_TIME = 147;
	public const int MODE_GOAL_IMPACT = 148;
	public const int MODE_GOAL_COIN = 149;
	/// <summary>
	/// Follows the six rules. In Chinese it takes one {0}, placed after the label text.
	/// </summary>
	public const int MODE_GOAL_SURVIVAL = 150;
	/// <summary>
	/// HUD labels, ids 161 to 166, each MODE_NAME_x + 22. HUD_CAR at 167 has no matching mode.
	/// </summary>
	public const int MODE_GOAL_DRIFT = 151;
	public const int MODE_TIP_SKIP = 152;
	public const int MODE_TIP_NEVER = 153;
	public const int MODE_RULE_RANK = 154;
	public const int MODE_RULE_TIME = 155;
	public const int MODE_RULE_IMPACT = 156;
	public const int MODE_RULE_COIN = 157;
	/// <summary>
	/// Three entries, ids 168 to 170. For the suffixes 2 and 3, the id is 167 plus that suffix.
	/// </summary>
	public const int MODE_RULE_SURVIVAL = 158;
	public const int MODE_RULE_DRIFT = 159;
	public const int MODE_RULE_ITEM = 160;
	/// <summary>
	/// Three HUD messages, ids 171 to 173. None holds a format item, so they can be shown directly.
	/// </summary>
	public const int HUD_RANK = 161;
	public const int HUD_TIME = 162;
	public const int HUD_IMPACT = 163;
	/// <summary>
	/// Column headings for the level info panel, ids 174 to 177. LEVEL_INFO_AWARD_1 and
	/// LEVEL_INFO_AWARD_2 sit next to each other, so the second is the first plus 1.
	/// </summary>
	public const int HUD_COIN = 164;
	public const int HUD_LIFE = 165;
	public const int HUD_DRIFT = 166;
	public const int HUD_CAR = 167;
	public const int HUD_NO_DOUBLE = 168;
	public const int HUD_DOUBLE_2 = 169;
	/// <summary>
	/// Medal condition lines, ids 180 to 185, each MODE_NAME_x + 41. Each takes one {0} in both
	/// rows; LEVEL_MEDAL_TIME at 181 expects a time where the others expect a number.
	/// </summary>
	public const int HUD_DOUBLE_3 = 170;
	public const int HUD_SPEED_NOT_ENOUGH = 171;
	public const int HUD_LEVEL_NOT_ENOUGH = 172;
	public const int HUD_SHIELD_LOST = 173;
	public const int LEVEL_INFO_RESULT = 174;
	public const int LEVEL_INFO_CONDITION = 175;
	/// <summary>
	/// TRACK_FORWARD and TRACK_BACKWARD are a pair at 186 and 187. TRACK_LAPS follows and puts its
	/// {0} before the lap word in both rows.
	/// </summary>
	public const int LEVEL_INFO_AWARD_1 = 176;
	public const int LEVEL_INFO_AWARD_2 = 177;
	public const int LEVEL_WIN_TOP_RANK = 178;
	/// <summary>
	/// Level detail labels, ids 189 to 195. Several end in a colon within the text itself, so a
	/// value placed after them needs no extra punctuation.
	/// </summary>
	public const int LEVEL_WIN_RANK = 179;
	public const int LEVEL_MEDAL_RANK = 180;
	public const int LEVEL_MEDAL_TIME = 181;
	public const int LEVEL_MEDAL_IMPACT = 182;
	public const int LEVEL_MEDAL_COIN = 183;
	public const int LEVEL_MEDAL_LIFE = 184;
	public const int LEVEL_MEDAL_DRIFT = 185;
	/// <summary>
	/// Eight track names, TRACK_NAME_n = 195 + n for n from 1 to 8. n = 9 would return
	/// RACER_NAME_1, not throw.
	/// </summary>
	public const int TRACK_FORWARD = 186;
	public const int TRACK_BACKWARD = 187;
	public const int TRACK_LAPS = 188;
	public const int LEVEL_AWARD_DETAIL = 189;
	public const int LEVEL_BREAK_RECORD = 190;
	public const int LEVEL_DIFFICULTY = 191;
	public const int LEVEL_RACERS = 192;
	public const int LEVEL_CAR_RECOMMEND = 193;
	/// <summary>
	/// Twelve racer names, RACER_NAME_n = 203 + n, so n = 12 gives 215. The next id, 216, already
	/// belongs to CAR_PERFORMANCE.
	/// </summary>
	public const int LEVEL_CAR_LIMIT = 194;
	public const int LEVEL_SELECT_CAR = 195;
	public const int TRACK_NAME_1 = 196;
	public const int TRACK_NAME_2 = 197;
	public const int TRACK_NAME_3 = 198;
	public const int TRACK_NAME_4 = 199;
	public const int TRACK_NAME_5 = 200;
	public const int TRACK_NAME_6 = 201;
	public const int TRACK_NAME_7 = 202;
	public const int TRACK_NAME_8 = 203;
	public const int RACER_NAME_1 = 204;
	public const int RACER_NAME_2 = 205;
	/// <summary>
	/// Two slots in both rows: {0} inside a white [ffffff] span and {1} after the slash. For
	/// example, formatting with 570 and 1000 gives 570 in the colored span, followed by " / 1000".
	/// </summary>
	public const int RACER_NAME_3 = 206;
	public const int RACER_NAME_4 = 207;
	/// <summary>
	/// The four stat labels, ids 218 to 221, in the order speed, acceleration, control, crash. The
	/// UPGRADE_*_DESC entries use the same order 28 ids later: 218 + 28 = 246, which is
	/// UPGRADE_SPEED_DESC.
	/// </summary>
	public const int RACER_NAME_5 = 208;
	public const int RACER_NAME_6 = 209;
	public const int RACER_NAME_7 = 210;
	public const int RACER_NAME_8 = 211;
	/// <summary>
	/// Three crash-level texts, CAR_CRASH_LEVEL_n = 221 + n. Level 0 would land on CAR_CRASH at 221
	/// and level 4 on CAR_BUY_PACK at 225, so the level must stay within 1 to 3. The Chinese row
	/// holds digits and the English row holds words.
	/// </summary>
	public const int RACER_NAME_9 = 212;
	public const int RACER_NAME_10 = 213;
	public const int RACER_NAME_11 = 214;
	/// <summary>
	/// Car screen buttons, ids 225 to 229. They sit directly before the car names, so CAR_CONTINUE
	/// at 229 is the base of the CAR_NAME_n = 229 + n rule.
	/// </summary>
	public const int RACER_NAME_12 = 215;
	public const int CAR_PERFORMANCE = 216;
	public const int CAR_CURRENT = 217;
	public const int CAR_SPEED = 218;
	public const int CAR_ACCELERATION = 219;
	/// <summary>
	/// Twelve car names, CAR_NAME_n = 229 + n, covering ids 230 to 241.
	/// </summary>
	public const int CAR_CONTROL = 220;
	public const int CAR_CRASH = 221;
	public const int CAR_CRASH_LEVEL_1 = 222;
	public const int CAR_CRASH_LEVEL_2 = 223;
	public const int CAR_CRASH_LEVEL_3 = 224;
	public const int CAR_BUY_PACK = 225;
	public const int CAR_PAINT = 226;
	public const int CAR_UPGRADE = 227;
	public const int CAR_BUY = 228;
	public const int CAR_CONTINUE = 229;
	public const int CAR_NAME_1 = 230;
	public const int CAR_NAME_2 = 231;
	/// <summary>
	/// Three paint tiers, ids 242 to 244, in basic, classic, precious order.
	/// </summary>
	public const int CAR_NAME_3 = 232;
	public const int CAR_NAME_4 = 233;
	public const int CAR_NAME_5 = 234;
	/// <summary>
	/// Upgrade panel. The four descriptions from 246 to 249 are the CAR_ stat ids plus 28.
	/// UPGRADE_MAX and UPGRADE_ALL_MAX follow at 250 and 251.
	/// </summary>
	public const int CAR_NAME_6 = 235;
	public const int CAR_NAME_7 = 236;
	public const int CAR_NAME_8 = 237;
	public const int CAR_NAME_9 = 238;
	public const int CAR_NAME_10 = 239;
	public const int CAR_NAME_11 = 240;
	public const int CAR_NAME_12 = 241;
	/// <summary>
	/// Equip panel title and start button. The three item descriptions at 254 to 256 are NAME_N2O,
	/// NAME_DASH and NAME_MAGNET plus 246.
	/// </summary>
	public const int PAINT_BASIC = 242;
	public const int PAINT_CLASSIC = 243;
	public const int PAINT_PRECIOUS = 244;
	public const int UPGRADE_TITLE = 245;
	public const int UPGRADE_SPEED_DESC = 246;
	/// <summary>
	/// Four pause menu labels, ids 257 to 260: resume, restart, setting, quit.
	/// </summary>
	public const int UPGRADE_ACCELERATION_DESC = 247;
	public const int UPGRADE_CONTROL_DESC = 248;
	public const int UPGRADE_CRASH_DESC = 249;
	public const int UPGRADE_MAX = 250;
	/// <summary>
	/// Result screen texts begin here and run to 298.
	/// </summary>
	public const int UPGRADE_ALL_MAX = 251;
	public const int EQUIP_TITLE = 252;
	public const int EQUIP_START = 253;
	public const int EQUIP_N2O_DESC = 254;
	public const int EQUIP_DASH_DESC = 255;
	/// <summary>
	/// RESULT_RANK and RESULT_TOP_RANK each take one {0} in both rows, for a place number.
	/// </summary>
	public const int EQUIP_MAGNET_DESC = 256;
	public const int PAUSE_RESUME = 257;
	/// <summary>
	/// RESULT_NOT_ARRIVED sits between RESULT_TIME and RESULT_TIME_LIMIT, so the time limit is
	/// RESULT_TIME + 2. The other four results pair as X and X + 1: impact 271/272, coin 273/274,
	/// life 275/276, drift 277/278. In Chinese every entry from 268 to 278 except 269 takes one
	/// {0}.
	/// </summary>
	public const int PAUSE_RESTART = 258;
	public const int PAUSE_SETTING = 259;
	public const int PAUSE_QUIT = 260;
	public const int RESULT_UNFINISHED = 261;
	public const int RESULT_SCORE = 262;
	public const int RESULT_CONDITION = 263;
	public const int RESULT_ARRIVED = 264;
	public const int RESULT_TEST_DRIVE_OVER = 265;
	public const int RESULT_RANK = 266;
	public const int RESULT_TOP_RANK = 267;
	public const int RESULT_TIME = 268;
	/// <summary>
	/// RESULT_GET_AWARD and RESULT_GET_AWARD_2 (279, 281) have the same Chinese text, with
	/// RESULT_NEW_RECORD between them.
	/// </summary>
	public const int RESULT_NOT_ARRIVED = 269;
	public const int RESULT_TIME_LIMIT = 270;
	public const int RESULT_IMPACT = 271;
	/// <summary>
	/// Medal heading and hint lines, ids 282 to 285. RESULT_MEDALS_HINT wraps its text in a grey
	/// [808080] span.
	/// </summary>
	public const int RESULT_IMPACT_LIMIT = 272;
	public const int RESULT_COIN = 273;
	public const int RESULT_COIN_LIMIT = 274;
	public const int RESULT_LIFE = 275;
	/// <summary>
	/// Reward breakdown labels, ids 286 to 290, shown without formatting.
	/// </summary>
	public const int RESULT_LIFE_LIMIT = 276;
	public const int RESULT_DRIFT = 277;
	public const int RESULT_DRIFT_LIMIT = 278;
	public const int RESULT_GET_AWARD = 279;
	public const int RESULT_NEW_RECORD = 280;
	/// <summary>
	/// RESULT_NEED_MEDAL takes one {0}. RESULT_NEED_MEDAL_2 and RESULT_NEED_MEDAL_3 are fixed texts
	/// with no slot.
	/// </summary>
	public const int RESULT_GET_AWARD_2 = 281;
	public const int RESULT_MEDALS = 282;
	public const int RESULT_MEDALS_HINT = 283;
	/// <summary>
	/// Navigation buttons on the result screen, ids 294 to 298.
	/// </summary>
	public const int RESULT_MEDALS_RANK_HINT = 284;
	public const int RESULT_MEDALS_TIME_HINT = 285;
	public const int RESULT_COINS = 286;
	public const int RESULT_PASS_AWARD = 287;
	public const int RESULT_BREAK_RECORD = 288;
	/// <summary>
	/// Win-way panel, ids 299 to 307. Each of the three options has a title followed by its
	/// description at title + 1, for example WIN_WAY_BUY_CAR 303 and WIN_WAY_BUY_CAR_DESC 304. The
	/// first two options also have an "already" entry at title + 2.
	/// </summary>
	public const int RESULT_PICKUP = 289;
	public const int RESULT_ADDITION = 290;
	public const int RESULT_NEED_MEDAL = 291;
	public const int RESULT_NEED_MEDAL_2 = 292;
	public const int RESULT_NEED_MEDAL_3 = 293;
	public const int RESULT_MAIN = 294;
	public const int RESULT_CONTINUE = 295;
	public const int RESULT_UPGRADE = 296;
	/// <summary>
	/// The Chinese entry holds \n breaks, so it spans three lines.
	/// </summary>
	public const int RESULT_LEVEL = 297;
	/// <summary>
	/// Main screen labels, ids 308 to 325. Only MAIN_GIFT_TIME at 312 takes a format argument, one
	/// {0} in both rows.
	/// </summary>
	public const int RESULT_RETRY = 298;
	public const int WIN_WAY_TITLE = 299;
	public const int WIN_WAY_UPGRADE_MAX = 300;
	public const int WIN_WAY_UPGRADE_MAX_DESC = 301;
	public const int WIN_WAY_ALREADY_MAX = 302;
	public const int WIN_WAY_BUY_CAR = 303;
	public const int WIN_WAY_BUY_CAR_DESC = 304;
	public const int WIN_WAY_ALREADY_BOUGHT = 305;
	public const int WIN_WAY_BUY_ITEMS = 306;
	public const int WIN_WAY_BUY_ITEMS_DESC = 307;
	public const int MAIN_TASK = 308;
	public const int MAIN_TEST_DRIVE = 309;
	public const int MAIN_TEST_DRIVE_DESC = 310;
	public const int MAIN_GIFT = 311;
	public const int MAIN_GIFT_TIME = 312;
	public const int MAIN_LOGIN_AWARD = 313;
	public const int MAIN_FIRST_CHARGE = 314;
	public const int MAIN_FIRST_CHARGE_DESC = 315;
	/// <summary>
	/// Service panel, ids 326 to 330. None takes arguments.
	/// </summary>
	public const int MAIN_SHOP = 316;
	public const int MAIN_SHOP_DESC = 317;
	public const int MAIN_SERVICE = 318;
	public const int MAIN_COMMENT = 319;
	public const int MAIN_ASSIST = 320;
	/// <summary>
	/// About panel, ids 331 to 347. ABOUT_GAME_VERSION takes one {0}. From 338 to 345, labels and
	/// values alternate, so each value is its label + 1, for example ABOUT_TEL_LABEL 338 and
	/// ABOUT_TEL 339.
	/// </summary>
	public const int MAIN_CAR = 321;
	public const int MAIN_OFFLINE = 322;
	public const int MAIN_ONLINE = 323;
	public const int MAIN_SUGGEST = 324;
	public const int MAIN_RATE = 325;
	public const int SERVICE_TITLE = 326;
	public const int SERVICE_CONTACT = 327;
	public const int SERVICE_FEEDBACK = 328;
	public const int SERVICE_HELP = 329;
	public const int SERVICE_COMPANY = 330;
	public const int ABOUT_TITLE = 331;
	public const int ABOUT_GAME_NAME = 332;
	public const int ABOUT_GAME_VERSION = 333;
	public const int ABOUT_GAME_TYPE = 334;
	public const int ABOUT_DEVELOPER = 335;
	/// <summary>
	/// ABOUT_COPY and ABOUT_COPIED are a pair: the copy button text and the text after copying.
	/// </summary>
	public const int ABOUT_COPYRIGHT_TITLE = 336;
	public const int ABOUT_COPYRIGHT_CONTENT = 337;
	/// <summary>
	/// Settings panel, ids 348 to 362. SETTING_ON and SETTING_OFF are single shared entries, not
	/// one pair per setting, so every on/off toggle shows the same two words.
	/// </summary>
	public const int ABOUT_TEL_LABEL = 338;
	public const int ABOUT_TEL = 339;
	public const int ABOUT_QQ_LABEL = 340;
	public const int ABOUT_QQ = 341;
	public const int ABOUT_HOMEPAGE_LABEL = 342;
	public const int ABOUT_HOMEPAGE = 343;
	public const int ABOUT_QQ_GROUP_LABEL = 344;
	public const int ABOUT_QQ_GROUP = 345;
	public const int ABOUT_COPY = 346;
	public const int ABOUT_COPIED = 347;
	public const int SETTING_TITLE = 348;
	public const int SETTING_CONTROL = 349;
	public const int SETTING_VIEW = 350;
	public const int SETTING_MUSIC = 351;
	public const int SETTING_SOUND = 352;
	/// <summary>
	/// Profile panel, ids 363 to 365.
	/// </summary>
	public const int SETTING_FLUENT = 353;
	public const int SETTING_KEY = 354;
	public const int SETTING_GRAVITY = 355;
	/// <summary>
	/// Help panel. Questions and answers alternate: HELP_QUESTION_n = 365 + 2n and HELP_ANSWER_n =
	/// 366 + 2n for n from 1 to 13. n = 13 gives 391 and 392, the last pair before FEEDBACK_TITLE
	/// at 393; n = 14 would give FEEDBACK_TITLE and ASSIST_LEVEL.
	/// </summary>
	public const int SETTING_VIEW_STANDARD = 356;
	public const int SETTING_VIEW_OVER = 357;
	public const int SETTING_ON = 358;
	public const int SETTING_OFF = 359;
	public const int SETTING_GUIDE = 360;
	public const int SETTING_PROFILE = 361;
	public const int SETTING_RESTORE = 362;
	public const int PROFILE_TITLE = 363;
	public const int PROFILE_NAME = 364;
	public const int PROFILE_HEAD = 365;
	public const int HELP_TITLE = 366;
	public const int HELP_QUESTION_1 = 367;
	public const int HELP_ANSWER_1 = 368;
	public const int HELP_QUESTION_2 = 369;
	public const int HELP_ANSWER_2 = 370;
	public const int HELP_QUESTION_3 = 371;
	public const int HELP_ANSWER_3 = 372;
	public const int HELP_QUESTION_4 = 373;
	public const int HELP_ANSWER_4 = 374;
	public const int HELP_QUESTION_5 = 375;
	public const int HELP_ANSWER_5 = 376;
	public const int HELP_QUESTION_6 = 377;
	public const int HELP_ANSWER_6 = 378;
	public const int HELP_QUESTION_7 = 379;
	public const int HELP_ANSWER_7 = 380;
	public const int HELP_QUESTION_8 = 381;
	public const int HELP_ANSWER_8 = 382;
	public const int HELP_QUESTION_9 = 383;
	/// <summary>
	/// Assist panel labels, ids 394 to 402, shown without formatting.
	/// </summary>
	public const int HELP_ANSWER_9 = 384;
	public const int HELP_QUESTION_10 = 385;
	public const int HELP_ANSWER_10 = 386;
	public const int HELP_QUESTION_11 = 387;
	public const int HELP_ANSWER_11 = 388;
	public const int HELP_QUESTION_12 = 389;
	public const int HELP_ANSWER_12 = 390;
	public const int HELP_QUESTION_13 = 391;
	public const int HELP_ANSWER_13 = 392;
	/// <summary>
	/// LOADING, followed by 49 tips, LOADING_TIP_n = 403 + n. A random tip number from 1 to 49 maps
	/// to ids 404 to 452; 50 would reach DIALOG_TITLE at 453.
	/// </summary>
	public const int FEEDBACK_TITLE = 393;
	public const int ASSIST_LEVEL = 394;
	public const int ASSIST_N2O_TIME = 395;
	public const int ASSIST_DASH_TIME = 396;
	public const int ASSIST_MAGNET_TIME = 397;
	public const int ASSIST_GHOST_TIME = 398;
	public const int ASSIST_COIN_AWARD = 399;
	public const int ASSIST_NEXT_LEVEL = 400;
	public const int ASSIST_NEED = 401;
	public const int ASSIST_UPGRADE = 402;
	public const int LOADING = 403;
	public const int LOADING_TIP_1 = 404;
	public const int LOADING_TIP_2 = 405;
	public const int LOADING_TIP_3 = 406;
	public const int LOADING_TIP_4 = 407;
	public const int LOADING_TIP_5 = 408;
	public const int LOADING_TIP_6 = 409;
	public const int LOADING_TIP_7 = 410;
	public const int LOADING_TIP_8 = 411;
	public const int LOADING_TIP_9 = 412;
	public const int LOADING_TIP_10 = 413;
	public const int LOADING_TIP_11 = 414;
	public const int LOADING_TIP_12 = 415;
	public const int LOADING_TIP_13 = 416;
	public const int LOADING_TIP_14 = 417;
	public const int LOADING_TIP_15 = 418;
	public const int LOADING_TIP_16 = 419;
	public const int LOADING_TIP_17 = 420;
	public const int LOADING_TIP_18 = 421;
	public const int LOADING_TIP_19 = 422;
	public const int LOADING_TIP_20 = 423;
	public const int LOADING_TIP_21 = 424;
	public const int LOADING_TIP_22 = 425;
	public const int LOADING_TIP_23 = 426;
	public const int LOADING_TIP_24 = 427;
	public const int LOADING_TIP_25 = 428;
	public const int LOADING_TIP_26 = 429;
	public const int LOADING_TIP_27 = 430;
	public const int LOADING_TIP_28 = 431;
	public const int LOADING_TIP_29 = 432;
	public const int LOADING_TIP_30 = 433;
	public const int LOADING_TIP_31 = 434;
	public const int LOADING_TIP_32 = 435;
	public const int LOADING_TIP_33 = 436;
	public const int LOADING_TIP_34 = 437;
	public const int LOADING_TIP_35 = 438;
	public const int LOADING_TIP_36 = 439;
	public const int LOADING_TIP_37 = 440;
	public const int LOADING_TIP_38 = 441;
	public const int LOADING_TIP_39 = 442;
	/// <summary>
	/// Dialog texts, ids 453 to 489. The plain button words come first, 453 to 461.
	/// </summary>
	public const int LOADING_TIP_40 = 443;
	public const int LOADING_TIP_41 = 444;
	public const int LOADING_TIP_42 = 445;
	public const int LOADING_TIP_43 = 446;
	public const int LOADING_TIP_44 = 447;
	public const int LOADING_TIP_45 = 448;
	public const int LOADING_TIP_46 = 449;
	public const int LOADING_TIP_47 = 450;
	public const int LOADING_TIP_48 = 451;
	/// <summary>
	/// Four confirm-buy prompts with the same Chinese text, each with one {0} inside a yellow
	/// [ffff00] span. DIALOG_CONFIRM_BUY_n = 461 + n.
	/// </summary>
	public const int LOADING_TIP_49 = 452;
	public const int DIALOG_TITLE = 453;
	public const int DIALOG_CONFIRM = 454;
	public const int DIALOG_CANCEL = 455;
	/// <summary>
	/// Discard confirmations. In Chinese, DIALOG_CONFIRM_DISCARD_TEST_DRIVE at 467 takes one {0},
	/// while 466 takes none.
	/// </summary>
	public const int DIALOG_CONTINUE = 456;
	public const int DIALOG_SELECT = 457;
	public const int DIALOG_BUY = 458;
	public const int DIALOG_KEEP = 459;
	/// <summary>
	/// Shortage and surplus prompts, ids 470 to 474. In the Chinese row, 470, 471 and 473 take {0},
	/// 472 takes {0} to {2}, and 474 takes {0} and {1}; the English entries take at most {0}.
	/// Passing three arguments for 472 satisfies both rows, since unused arguments are ignored.
	/// </summary>
	public const int DIALOG_GIVE_UP = 460;
	public const int DIALOG_REGISTER = 461;
	public const int DIALOG_CONFIRM_BUY_1 = 462;
	public const int DIALOG_CONFIRM_BUY_2 = 463;
	public const int DIALOG_CONFIRM_BUY_3 = 464;
	/// <summary>
	/// The Chinese entry uses {0} through {4}, so a caller must pass five arguments or
	/// string.Format throws in that language. The extra arguments do no harm in a row that uses
	/// fewer.
	/// </summary>
	public const int DIALOG_CONFIRM_BUY_4 = 465;
	/// <summary>
	/// Four suggestion prompts, ids 476 to 479. Each takes one {0} in Chinese, in a yellow span.
	/// </summary>
	public const int DIALOG_CONFIRM_DISCARD_GIFT = 466;
	public const int DIALOG_CONFIRM_DISCARD_TEST_DRIVE = 467;
	public const int DIALOG_CONFIRM_UNLOCK_CHAPTER = 468;
	public const int DIALOG_CONFIRM_UPGRADE_MAX = 469;
	/// <summary>
	/// Single-message dialogs, ids 480 to 489. Only DIALOG_UNLOCKED at 485 takes a {0}.
	/// </summary>
	public const int DIALOG_COIN_NOT_ENOUGH = 470;
	public const int DIALOG_DIAMOND_NOT_ENOUGH = 471;
	public const int DIALOG_CURRENCY_NOT_ENOUGH = 472;
	public const int DIALOG_DIAMOND_ENOUGH = 473;
	public const int DIALOG_CURRENCY_ENOUGH = 474;
	public const int DIALOG_CONTINUE_PAY = 475;
	public const int DIALOG_SUGGEST_BUY_DRIFT_CAR = 476;
	public const int DIALOG_SUGGEST_BUY_CRASH_CAR = 477;
	public const int DIALOG_SUGGEST_SELECT_DRIFT_CAR = 478;
	public const int DIALOG_SUGGEST_SELECT_CRASH_CAR = 479;
	/// <summary>
	/// Status and pickup texts, ids 490 to 494. GET_ITEM_AMOUNT takes {0} and {1} in both rows.
	/// </summary>
	public const int DIALOG_ALL_MAX = 480;
	public const int DIALOG_CAR_MAX = 481;
	public const int DIALOG_CAR_OWNED = 482;
	public const int DIALOG_GAS_EMPTY = 483;
	public const int DIALOG_SUGGEST_FLUENT = 484;
	/// <summary>
	/// Punctuation and unit pieces for each language, ids 495 to 500: list separator, parentheses,
	/// multiplication sign, currency sign and a ten-thousand unit. Text built as a + TEXT[lang,
	/// SYMBOL_SEPARATOR] + b gets each row's own separator; the Chinese entries use full-width
	/// forms and the English entries ASCII ones.
	/// </summary>
	public const int DIALOG_UNLOCKED = 485;
	public const int DIALOG_CONFIRM_SKIP_GUIDE = 486;
	public const int DIALOG_BUY_CAR_FIRST = 487;
	public const int DIALOG_CONFIRM_QUIT = 488;
	public const int DIALOG_VERSION_EXPIRED = 489;
	public const int DEMO_VERSION = 490;
	/// <summary>
	/// GUIDE_SKIP, then nineteen race guide lines, GUIDE_RACE_n = 501 + n for n from 1 to 19.
	/// GUIDE_RACE_FAIL and GUIDE_RACE_WIN follow at 521 and 522.
	/// </summary>
	public const int PURCHASING = 491;
	public const int RESTORING = 492;
	public const int PAY_FAILED = 493;
	public const int GET_ITEM_AMOUNT = 494;
	public const int SYMBOL_SEPARATOR = 495;
	public const int SYMBOL_LEFT_PAREN = 496;
	public const int SYMBOL_RIGHT_PAREN = 497;
	public const int SYMBOL_TIMES = 498;
	public const int SYMBOL_CURRENCY = 499;
	public const int SYMBOL_TEN_THOUSAND = 500;
	public const int GUIDE_SKIP = 501;
	public const int GUIDE_RACE_1 = 502;
	public const int GUIDE_RACE_2 = 503;
	public const int GUIDE_RACE_3 = 504;
	public const int GUIDE_RACE_4 = 505;
	public const int GUIDE_RACE_5 = 506;
	public const int GUIDE_RACE_6 = 507;
	public const int GUIDE_RACE_7 = 508;
	public const int GUIDE_RACE_8 = 509;
	public const int GUIDE_RACE_9 = 510;
	public const int GUIDE_RACE_10 = 511;
	public const int GUIDE_RACE_11 = 512;
	/// <summary>
	/// Nine award guide lines, GUIDE_AWARD_n = 522 + n, covering ids 523 to 531.
	/// </summary>
	public const int GUIDE_RACE_12 = 513;
	public const int GUIDE_RACE_13 = 514;
	public const int GUIDE_RACE_14 = 515;
	public const int GUIDE_RACE_15 = 516;
	public const int GUIDE_RACE_16 = 517;
	public const int GUIDE_RACE_17 = 518;
	public const int GUIDE_RACE_18 = 519;
	public const int GUIDE_RACE_19 = 520;
	public const int GUIDE_RACE_FAIL = 521;
	/// <summary>
	/// Five main-screen guide lines, GUIDE_MAIN_n = 531 + n.
	/// </summary>
	public const int GUIDE_RACE_WIN = 522;
	public const int GUIDE_AWARD_1 = 523;
	public const int GUIDE_AWARD_2 = 524;
	public const int GUIDE_AWARD_3 = 525;
	public const int GUIDE_AWARD_4 = 526;
	/// <summary>
	/// Three level guide lines, GUIDE_LEVEL_n = 536 + n.
	/// </summary>
	public const int GUIDE_AWARD_5 = 527;
	public const int GUIDE_AWARD_6 = 528;
	public const int GUIDE_AWARD_7 = 529;
	/// <summary>
	/// Eleven car guide lines, GUIDE_CAR_n = 539 + n, covering ids 540 to 550.
	/// </summary>
	public const int GUIDE_AWARD_8 = 530;
	public const int GUIDE_AWARD_9 = 531;
	public const int GUIDE_MAIN_1 = 532;
	public const int GUIDE_MAIN_2 = 533;
	public const int GUIDE_MAIN_3 = 534;
	public const int GUIDE_MAIN_4 = 535;
	public const int GUIDE_MAIN_5 = 536;
	public const int GUIDE_LEVEL_1 = 537;
	public const int GUIDE_LEVEL_2 = 538;
	public const int GUIDE_LEVEL_3 = 539;
	public const int GUIDE_CAR_1 = 540;
	/// <summary>
	/// Seven assist guide lines, GUIDE_ASSIST_n = 550 + n, covering ids 551 to 557.
	/// </summary>
	public const int GUIDE_CAR_2 = 541;
	public const int GUIDE_CAR_3 = 542;
	public const int GUIDE_CAR_4 = 543;
	public const int GUIDE_CAR_5 = 544;
	public const int GUIDE_CAR_6 = 545;
	public const int GUIDE_CAR_7 = 546;
	public const int GUIDE_CAR_8 = 547;
	/// <summary>
	/// Twenty-five short guide hints, ids 558 to 582. None takes format arguments.
	/// </summary>
	public const int GUIDE_CAR_9 = 548;
	public const int GUIDE_CAR_10 = 549;
	public const int GUIDE_CAR_11 = 550;
	public const int GUIDE_ASSIST_1 = 551;
	public const int GUIDE_ASSIST_2 = 552;
	public const int GUIDE_ASSIST_3 = 553;
	public const int GUIDE_ASSIST_4 = 554;
	public const int GUIDE_ASSIST_5 = 555;
	public const int GUIDE_ASSIST_6 = 556;
	public const int GUIDE_ASSIST_7 = 557;
	public const int GUIDE_HINT_CONTINUE = 558;
	public const int GUIDE_HINT_DIRECTION = 559;
	public const int GUIDE_HINT_SWITCH_CONTROL = 560;
	public const int GUIDE_HINT_TILT = 561;
	public const int GUIDE_HINT_N2O = 562;
	public const int GUIDE_HINT_DASH = 563;
	public const int GUIDE_HINT_MAGNET = 564;
	public const int GUIDE_HINT_RETRY = 565;
	public const int GUIDE_HINT_WIN_WAY = 566;
	public const int GUIDE_HINT_GET_AWARD = 567;
	public const int GUIDE_HINT_TREASURE = 568;
	public const int GUIDE_HINT_MAIN = 569;
	public const int GUIDE_HINT_LOGIN_AWARD = 570;
	public const int GUIDE_HINT_GET = 571;
	public const int GUIDE_HINT_OFFLINE = 572;
	/// <summary>
	/// Teaching texts for each mode, but in the order time, rank, impact, survival, coin, drift,
	/// which differs from MODE_NAME's rank, time, impact, coin, survival, drift. No single offset
	/// maps a mode name here: rank goes 139 to 584, a gap of 445, while time goes 140 to 583, a gap
	/// of 443.
	/// </summary>
	public const int GUIDE_HINT_LEVEL = 573;
	public const int GUIDE_HINT_CONTINUE_BUTTON = 574;
	public const int GUIDE_HINT_UPGRADE = 575;
	public const int GUIDE_HINT_UPGRADE_ACCELERATION = 576;
	public const int GUIDE_HINT_UPGRADE_CONTROL = 577;
	public const int GUIDE_HINT_BACK = 578;
	/// <summary>
	/// General teaching lines, ids 589 to 605, run as one block with no numbered series.
	/// </summary>
	public const int GUIDE_HINT_BUY_N2O = 579;
	public const int GUIDE_HINT_START = 580;
	public const int GUIDE_HINT_ASSIST = 581;
	public const int GUIDE_HINT_TASK = 582;
	public const int TEACH_MODE_TIME = 583;
	public const int TEACH_MODE_RANK = 584;
	public const int TEACH_MODE_IMPACT = 585;
	public const int TEACH_MODE_SURVIVAL = 586;
	public const int TEACH_MODE_COIN = 587;
	public const int TEACH_MODE_DRIFT = 588;
	public const int TEACH_AUTO_ACCELERATE = 589;
	public const int TEACH_DIRECTION_KEYS = 590;
	public const int TEACH_GRAVITY = 591;
	public const int TEACH_SWITCH_VIEW = 592;
	public const int TEACH_N2O = 593;
	public const int TEACH_MAGNET = 594;
	public const int TEACH_DASH = 595;
	/// <summary>
	/// Twelve teaching hints, ids 606 to 617. Several have the same Chinese text as GUIDE_HINT
	/// entries (606 and 558 both read the same), but they are separate cells, so editing one leaves
	/// the other as it was.
	/// </summary>
	public const int TEACH_FIRST_LEVEL = 596;
	public const int TEACH_CONTINUE = 597;
	public const int TEACH_CAR_TYPES = 598;
	public const int TEACH_CAR_TYPE_DESC = 599;
	public const int TEACH_UPGRADE = 600;
	public const int TEACH_UPGRADE_ACCELERATION = 601;
	public const int TEACH_EQUIP = 602;
	public const int TEACH_ASSIST = 603;
	public const int TEACH_ASSIST_UPGRADE = 604;
	public const int TEACH_FINISHED = 605;
	public const int TEACH_HINT_CONTINUE = 606;
	public const int TEACH_HINT_DIRECTION = 607;
	/// <summary>
	/// Task panel labels, ids 618 to 621.
	/// </summary>
	public const int TEACH_HINT_SWITCH_CONTROL = 608;
	public const int TEACH_HINT_TILT = 609;
	public const int TEACH_HINT_SWITCH_VIEW = 610;
	public const int TEACH_HINT_N2O = 611;
	/// <summary>
	/// Ten task names at 622 to 631 and their descriptions at 632 to 641, in the same order, so
	/// TASK_DESC_x = TASK_NAME_x + 10. For example, TASK_NAME_UPGRADE at 631 gives
	/// TASK_DESC_UPGRADE at 641.
	/// </summary>
	public const int TEACH_HINT_MAGNET = 612;
	public const int TEACH_HINT_DASH = 613;
	public const int TEACH_HINT_UPGRADE = 614;
	public const int TEACH_HINT_UPGRADE_ACCELERATION = 615;
	public const int TEACH_HINT_ASSIST = 616;
	public const int TEACH_HINT_BACK = 617;
	public const int TASK_TITLE = 618;
	public const int TASK_DONE = 619;
	public const int TASK_REWARD = 620;
	public const int TASK_GET = 621;
	public const int TASK_NAME_GUIDE = 622;
	/// <summary>
	/// In the Chinese row, descriptions 633 to 640 each take one {0}, in a [ffcc00] span; 632 and
	/// 641 take none.
	/// </summary>
	public const int TASK_NAME_THREE_MEDALS = 623;
	public const int TASK_NAME_N2O = 624;
	public const int TASK_NAME_IMPACT = 625;
	public const int TASK_NAME_COIN = 626;
	public const int TASK_NAME_LIFE = 627;
	public const int TASK_NAME_DRIFT = 628;
	public const int TASK_NAME_PASS = 629;
	public const int TASK_NAME_MEDALS = 630;
	public const int TASK_NAME_UPGRADE = 631;
	/// <summary>
	/// Twelve main-screen chat lines, MAIN_CHAT_n = 641 + n. A random line from 1 to 12 maps to ids
	/// 642 to 653.
	/// </summary>
	public const int TASK_DESC_GUIDE = 632;
	public const int TASK_DESC_THREE_MEDALS = 633;
	public const int TASK_DESC_N2O = 634;
	public const int TASK_DESC_IMPACT = 635;
	public const int TASK_DESC_COIN = 636;
	public const int TASK_DESC_LIFE = 637;
	public const int TASK_DESC_DRIFT = 638;
	public const int TASK_DESC_PASS = 639;
	public const int TASK_DESC_MEDALS = 640;
	public const int TASK_DESC_UPGRADE = 641;
	public const int MAIN_CHAT_1 = 642;
	public const int MAIN_CHAT_2 = 643;
	/// <summary>
	/// Ten assist chat lines, ASSIST_CHAT_n = 653 + n, covering ids 654 to 663.
	/// </summary>
	public const int MAIN_CHAT_3 = 644;
	public const int MAIN_CHAT_4 = 645;
	public const int MAIN_CHAT_5 = 646;
	public const int MAIN_CHAT_6 = 647;
	public const int MAIN_CHAT_7 = 648;
	public const int MAIN_CHAT_8 = 649;
	public const int MAIN_CHAT_9 = 650;
	public const int MAIN_CHAT_10 = 651;
	public const int MAIN_CHAT_11 = 652;
	public const int MAIN_CHAT_12 = 653;
	/// <summary>
	/// Seven result chat lines, RESULT_CHAT_n = 663 + n. RESULT_CHAT_7 at 670 is the highest id and
	/// the last entry of each row.
	/// </summary>
	public const int ASSIST_CHAT_1 = 654;
	public const int ASSIST_CHAT_2 = 655;
	public const int ASSIST_CHAT_3 = 656;
	public const int ASSIST_CHAT_4 = 657;
	public const int ASSIST_CHAT_5 = 658;
	public const int ASSIST_CHAT_6 = 659;
	public const int ASSIST_CHAT_7 = 660;
	public const int ASSIST_CHAT_8 = 661;
	public const int ASSIST_CHAT_9 = 662;
	public const int ASSIST_CHAT_10 = 663;
	public const int RESULT_CHAT_1 = 664;
	public const int RESULT_CHAT_2 = 665;
	public const int RESULT_CHAT_3 = 666;
	public const int RESULT_CHAT_4 = 667;
	public const int RESULT_CHAT_5 = 668;
	public const int RESULT_CHAT_6 = 669;
	public const int RESULT_CHAT_7 = 670;
	/// <summary>
	/// One more than the highest id, 670, so a loop from 0 to STRING_COUNT - 1 visits every named
	/// id. A string added after RESULT_CHAT_7 takes 671, and this count then becomes 672.
	/// </summary>
	public const int STRING_COUNT = 671;

	/// <summary>
	/// Rows are languages and columns are string ids, so each cell is the text of one id in one
	/// language. readonly fixes only the array reference: elements can still be assigned, and such
	/// a change is seen by every reader for the rest of the run. The array is built once by the
	/// type's static initializer.
	/// </summary>
	public static readonly string[,] TEXT = new string[,]
	{
		{
			"每日登录奖励",
			"第 {0} 天",
			"{0} ×{1}",
			"领取",
			"您今天的试驾机会已经用完！\n不妨试试[ffff00]单机闯关[-]中更刺激的赛车比赛吧。",
			"金币",
			"钻石",
			"汽油",
			"氮气",
			"冲刺",
			"磁铁",
			"钻石",
			"金币",
			"车辆包",
			"道具",
			"{0}折",
			"小堆钻石",
			"大堆钻石",
			"小盒钻石",
			"大盒钻石",
			"小堆金币",
			"大堆金币",
			"小盒金币",
			"大盒金币",
			"大盒汽油",
			"道具合辑",
			"车辆包1",
			"车辆包2",
			"车辆包3",
			"车辆包4",
			"钻石 {0} 个",
			"钻石 {0} 个",
			"钻石 {0} 个",
			"钻石 {0} 个",
			"金币 {0} 个",
			"金币 {0} 个",
			"金币 {0} 个",
			"金币 {0} 个",
			"汽油 {0} 个",
			"氮气 {0} 个",
			"冲刺 {0} 个",
			"磁铁 {0} 个",
			"氮气 10 个\n\r冲刺 10 个\n\r磁铁 10 个",
			"越野车 2 辆",
			"肌肉车 2 辆",
			"经典豪车 2 辆",
			"最速搭配 2 辆",
			"钻石可以用来解锁车辆",
			"额外多送了[ffffff]{0}[-]个 \n相当于[ffffff]{1}折[-]购买",
			"额外多送了[ffffff]{0}[-]个 \n相当于[ffffff]{1}折[-]购买",
			"额外多送了[ffffff]{0}[-]个 \n相当于[ffffff]{1}折[-]购买",
			"额外多送了[ffffff]{0}[-]个 \n相当于[ffffff]{1}折[-]购买",
			"额外多送了[ffffff]{0}[-]个 \n相当于[ffffff]{1}折[-]购买",
			"额外多送了[ffffff]{0}[-]个 \n相当于[ffffff]{1}折[-]购买",
			"额外多送了[ffffff]{0}[-]个 \n相当于[ffffff]{1}折[-]购买",
			"加满油，继续驰骋赛场",
			string.Empty,
			"解锁B级车-宝马X6 \n解锁C级车-悍马HX \n",
			"解锁A级车-福特野马 \n解锁C级车-雪佛兰科迈罗 \n",
			"解锁A级车-兰博基尼盖拉多 \n解锁B级车-法拉利F458 \n",
			"解锁S级车-科尼赛克AGERA \n解锁A级车-兰博基尼毒药 \n",
			"道具合辑",
			"首充礼包",
			"首充礼包",
			"新手礼包",
			"进阶礼包",
			"氮气礼包",
			"冲刺礼包",
			"磁铁礼包",
			"漂移礼包",
			"漂移礼包2",
			"试驾礼包",
			"试驾礼包",
			"试驾礼包",
			"试驾礼包",
			"试驾礼包",
			"试驾礼包",
			"试驾礼包",
			"试驾礼包",
			"试驾礼包",
			"试驾礼包",
			"试驾礼包",
			"超值大礼包",
			"道具快耗尽了，建议您赶快补充！",
			"首次充值钻石，还可额外领取以下礼品：",
			"首次充值钻石，还可额外领取[ffffff] 价值6元 [-]的礼品：",
			"领取礼包，大黄蜂[ffffff]（科迈罗）[-]助您勇闯比赛难关！",
			"进阶礼包，增强您赛车技术，轻松超越对手！！",
			"氮气礼包，助您比赛全程猛击氮气加速！",
			"冲刺礼包，助您无视道路车辆，尽情撞击！",
			"磁铁礼包，助您轻松收集道路上的金币！",
			"漂移礼包，[ffffff]（AE86）[-]助您轻松上手漂移玩法！",
			"漂移礼包2，[ffffff]（911）[-]助您征服更多漂移赛道！",
			"恭喜您，获得[ffffff] 丰田 AE86 [-]的试驾礼包！",
			"恭喜您，获得[ffffff] 雪佛兰 科迈罗 [-]的试驾礼包！",
			"恭喜您，获得[ffffff] 宝马 X6 [-]的试驾礼包！",
			"恭喜您，获得[ffffff] 保时捷 911 [-]的试驾礼包！",
			"恭喜您，获得[ffffff] 法拉利 F458 [-]的试驾礼包！",
			"恭喜您，获得[ffffff] 兰博基尼 盖拉多 [-]的试驾礼包！",
			"恭喜您，获得[ffffff] 悍马 HX [-]的试驾礼包！",
			"恭喜您，获得[ffffff] 福特 野马GT [-]的试驾礼包！",
			"恭喜您，获得[ffffff] 兰博基尼 毒药 [-]的试驾礼包！",
			"恭喜您，获得[ffffff] 布加迪 威航 [-]的试驾礼包！",
			"恭喜您，获得[ffffff] 科尼赛克 AGERA [-]的试驾礼包！",
			"兰博基尼毒药 + 多种道具 + 大量金币",
			"打包购买道具享受7折优惠，比单买更划算！",
			"成功充值任意钻石包后，即可免费领取！\n立即充值[ffffff]{0}个钻石[-]来领取？",
			"成功充值任意钻石包后，即可免费领取！\n立即充值[ffffff]{0}个钻石[-]来领取？",
			"只要再花费如下金额即可获得，现在领取，立即享受优惠~",
			"只要再花费如下金额即可获得，现在领取，立即享受优惠~",
			"只要再花费如下金额即可获得，现在领取，立即享受优惠~",
			"只要再花费如下金额即可获得，现在领取，立即享受优惠~",
			"只要再花费如下金额即可获得，现在领取，立即享受优惠~",
			"只要再花费如下金额即可获得，现在领取，立即享受优惠~",
			"只要再花费如下金额即可获得，现在领取，立即享受优惠~",
			"只要再花费如下金额即可获得，限时[ffffff] {0} [-]内领取！",
			"只要再花费如下金额即可获得，限时[ffffff] {0} [-]内领取！",
			"只要再花费如下金额即可获得，限时[ffffff] {0} [-]内领取！",
			"只要再花费如下金额即可获得，限时[ffffff] {0} [-]内领取！",
			"只要再花费如下金额即可获得，限时[ffffff] {0} [-]内领取！",
			"只要再花费如下金额即可获得，限时[ffffff] {0} [-]内领取！",
			"只要再花费如下金额即可获得，限时[ffffff] {0} [-]内领取！",
			"只要再花费如下金额即可获得，限时[ffffff] {0} [-]内领取！",
			"只要再花费如下金额即可获得，限时[ffffff] {0} [-]内领取！",
			"只要再花费如下金额即可获得，限时[ffffff] {0} [-]内领取！",
			"只要再花费如下金额即可获得，限时[ffffff] {0} [-]内领取！",
			"礼包价值{0}钻石，现在只要[ffffff]{1}钻石[-]",
			"立即领取",
			"立即领取",
			"名车专场",
			"新",
			"第 1 章\u3000初出江湖",
			"第 2 章\u3000声名鹊起",
			"第 3 章\u3000公路宿敌",
			"第 4 章\u3000车神传说",
			"第 5 章\u3000终极之战",
			"第 6 章\u3000测试数据",
			"解锁条件",
			"[ffcc00]上一章通关[-] 或者 [ffcc00]用钻石解锁[-]",
			"争先恐后",
			"分秒必争",
			"夺命追击",
			"百万金币",
			"逆境求生",
			"极速漂移",
			"每日试驾",
			"到达终点线并获得前 {0} 名",
			"在总时间 ({0}) 耗尽前到达终点",
			"在时限内撞毁 {0} 辆车",
			"在时限内捡取 {0} 个金币",
			"保留至少 {0} 个生命直到终点",
			"在时限内获得漂移 {0} 分",
			"跳过提示",
			"不再提示",
			"争先恐后 —— 保持领先直到终点！",
			"分秒必争 —— 尽快到达每个计时点！",
			"夺命追击 —— 撞击带红色标记的车！",
			"百万金币 —— 捡取道路上的金币！",
			"逆境求生 —— 躲避迎面而来的车辆！",
			"极速漂移 —— 摇摆方向，使车辆漂移！",
			"推荐使用道具：{0}",
			"当前名次：",
			"剩余时间：",
			"撞毁车辆：",
			"捡取金币：",
			"剩余生命：",
			"漂移得分：",
			"当前车辆：",
			"翻倍无效",
			"完美漂移×2",
			"完美漂移×3",
			"速度不足",
			"撞击等级不足",
			"护盾损毁",
			"奖项",
			"获取条件",
			"奖励1",
			"奖励2",
			"胜利条件：前 %d 名内到达",
			"胜利条件：第 %d 名到达",
			"第 {0} 名",
			"{0} 内到达",
			"撞毁 {0} 辆车",
			"捡取 {0} 金币",
			"保留 {0} 生命",
			"漂移 {0} 分",
			"正向行驶",
			"逆向行驶",
			"{0}圈",
			"奖励细则：",
			"刷新记录",
			"关卡难度：",
			"参赛车手：",
			"推荐车辆：",
			"限制车辆：",
			"选车",
			"上海国际赛车场",
			"香港九龙城市公路",
			"四川无名山山路",
			"环形训练赛道",
			"内蒙雪山山路",
			"新手试练赛道",
			"现代城市高架",
			"秋名山深林公路",
			"笨蛋阿呆",
			"小甜甜",
			"飞车牛仔",
			"长腿女神",
			"吊丝男",
			"小衰哥",
			"漂移之神",
			"眼镜欧巴",
			"红魔车神",
			"忧郁王子",
			"硬汉杰克",
			"职业车手",
			"性能分 [ffffff]{0}[-] / {1}",
			"当前车辆：",
			"最大速度",
			"加速度",
			"操控性",
			"撞击能力",
			"1",
			"2",
			"3",
			"折扣买车",
			"换漆",
			"升级",
			"购买",
			"继续",
			"吉普 牧马人",
			"丰田 AE86",
			"雪佛兰 科迈罗",
			"宝马 X6",
			"保时捷 911",
			"法拉利 F458",
			"兰博基尼 盖拉多",
			"悍马 HX",
			"福特 野马GT",
			"兰博基尼 毒药",
			"布加迪 威航",
			"科尼赛克 AGERA",
			"基本漆",
			"经典漆",
			"珍藏漆",
			"车辆性能升级",
			"提升后速度上限更高",
			"提升后跑的更快",
			"提升后更容易漂移",
			"提升后更不怕撞车",
			"已满级",
			"一键全升满级",
			"装配道具",
			"开始比赛",
			"享受氮气燃烧带来的连续加速快感",
			"瞬间加速，并扫清前方一切障碍物",
			"吸收周围的金币，一个不漏",
			"回到比赛",
			"重新比赛",
			"设置",
			"退出比赛",
			"未完成",
			"本次成绩：",
			"胜利条件：",
			"已到达终点",
			"今日试驾已结束",
			"第 {0} 名",
			"前 {0} 名",
			"{0}",
			"未到达终点",
			"{0}",
			"撞毁 {0} 辆车",
			"撞毁 {0} 辆车",
			"捡取 {0} 金币",
			"捡取 {0} 金币",
			"保留 {0} 生命",
			"保留 {0} 生命",
			"漂移 {0} 分",
			"漂移 {0} 分",
			"领取奖励",
			"新纪录!!",
			"领取奖励",
			"获得奖章：",
			"[808080] 可得3颗奖章[-]",
			"第 %d 名到达可得3颗奖章",
			"%d 到达可得3颗奖章",
			"获得金币：",
			"过关奖励",
			"刷新记录",
			"捡金币数",
			"金币加成",
			"需要第{0}颗奖章",
			"需要第2颗奖章",
			"需要第3颗奖章",
			"主界面",
			"继续",
			"车升级",
			"关卡",
			"再次挑战",
			"取胜妙招",
			"一键升满级",
			"本车各性能值升至满级",
			"全满级",
			"买最快跑车",
			"购买科尼赛克AGERA",
			"已购买",
			"装配道具包",
			"氮气 ×10 \n冲刺 ×10 \n磁铁 ×10",
			"新手任务",
			"每日试驾",
			"领豪车送道具",
			"试驾礼包",
			"限时 {0}",
			"登录奖励",
			"首充礼包",
			"充值送好礼",
			"折扣商城",
			"促销优惠中",
			"客服",
			"评论",
			"助理",
			"选车",
			"单机闯关",
			"联网对战",
			"意见",
			"评分",
			"客服",
			"任何问题，请联系官方客服！",
			"反馈意见",
			"查看帮助",
			"示例游戏工作室",
			"关于",
			"游戏名称：车神争霸",
			"游戏版本：{0}",
			"游戏类型：体育竞速 > 赛车",
			"开发厂商：示例游戏工作室",
			"版权声明",
			"本游戏的版权归示例游戏工作室所有，所有游戏中的文字、图片等内容均为版权所有者的个人态度或立场，任何该游戏发行渠道对此不承担任何法律责任。",
			"客服电话：",
			"000-0000 0000",
			"客服ＱＱ：",
			"10000000000",
			"公司网站：",
			"www.studio.example",
			"玩家Ｑ群：",
			"100000000",
			"点击复制",
			"已复制到剪贴板",
			"设置",
			"操作方式：",
			"驾驶视角：",
			"背景音乐：",
			"游戏音效：",
			"流畅模式：",
			"按键",
			"重力",
			"平视",
			"俯视",
			"开启",
			"关闭",
			"新手教学",
			"个人信息设置",
			"恢复我的购买",
			"个人信息",
			"我的昵称",
			"我的头像",
			"帮助",
			"什么是车辆属性？",
			"车辆共有4种属性：1.最大速度，是车辆的速度上限值；2.加速度，是车辆的速度快速上升的关键属性；3.操控性，是控制车辆方向的灵活性，这个值越大越容易使车辆漂移。4.撞击力，是能车辆撞击等级，达到2级才能撞毁其他车辆。",
			"什么是车辆等级？",
			"车辆根据总体性能，分为4个等级，从高到低依次为：S、A、B、C。",
			"什么是车辆类别？",
			"车辆根据属性值的偏重性，分为3个类别：1.速度型；2.操控性；3.撞击型；根据自己驾驶喜好以及关卡的任务的需求，选择合适的车辆参加比赛能事半功倍。",
			"什么是车辆的性能分？",
			"车辆的性能分是指对车辆总体性能的评分，升级车辆属性可以性能分值。",
			"怎么撞毁其他车辆？",
			"当你的车辆撞击力等级达到2级时，在行驶中以100码的速度去撞击道路上的小轿车尾部，即可将其撞毁。撞击力等级到达3级，还可以撞毁大卡车。",
			"怎么漂移？",
			"车辆在转弯时，能很灵敏的过弯，且不会使速度降低很多。车辆操控性值越大，触发漂移就越容易。如果想要更容易漂移，就升级操控性或者购买操控型的车辆吧。",
			"按钮操作怎么漂移？",
			"在车辆行驶速度达到100码时，长按住一个方向键，即可使车辆向一个方向漂移。",
			"重力感应怎么漂移？",
			"在车辆行驶速度达到100码时，快速的向一个方向倾斜设备，即可使车辆向一个方向漂移。",
			"什么车辆护盾？",
			"在逆境求生赛制，车辆护盾能抵挡撞击伤害，当护盾用完后产生的撞击则会直接扣除生命值。护盾的个数等于撞击力等级数。",
			"怎么兑换金币？",
			"金币不足时，可以点击界面顶部的金币值进入【商店】，在商店中可用钻石兑换金币包，兑换的额度越大越优惠。",
			"怎么充值钻石？",
			"钻石不足时可以在【商店】中用钱充值钻石包，买越多优惠越大。点击购买钻石包后，会进入运营商的支付流程，请按支付流程操作即可。如有任何疑问可以联系官方客服QQ:10000000000。",
			"苹果设备官方充值",
			"苹果的iphone、ipad在充值时需要先输入苹果的帐号，在支付时可以使用银行卡或者信用卡来支付，支付流程中请按操作提示进行。如有任何疑问可以联系官方客服QQ:10000000000。",
			"安卓设备短信充值",
			"安卓手机在充值时需要手机插入sim卡，在支付流程中根据运营商的操作提示进行付费，付费过程中可能有发送短信的请求，点击允许发送即可。如有任何疑问可以联系官方客服QQ:10000000000。",
			"反馈",
			"助理等级",
			"氮气时间",
			"冲刺时间",
			"磁铁时间",
			"幽灵时间",
			"过关金币奖励",
			"下一等级",
			"需要",
			"升级",
			"加载中...",
			"蓝色瓶子是氮气道具，捡取后会自动喷射氮气",
			"绿色盒子是随机道具，捡取后随机产生一个道具效果",
			"随机道具包含氮气、磁铁、冲刺、幽灵",
			"氮气——在施放时使车辆速度瞬间提升",
			"磁铁——在施放时可自动吸收附近的金币",
			"冲刺——在施放时可使车辆加速暴走且，能撞飞任何障碍",
			"幽灵——在施放时可使车辆进入虚无状态，避免撞击",
			"道具可在比赛前装备，以备不时之需",
			"捡取金币能增加比赛结束后的奖励",
			"钻石可以用来购买高级车辆、装备额外道具",
			"金币可以用来升级车辆、升级助理",
			"赛道中的道具被捡取后，3秒后自动刷新",
			"赛道中的金币被捡取后，1圈后自动刷新",
			"其他参赛车手会捡取赛道中的道具",
			"分秒必争——多使用氮气道具能轻松过关",
			"夺命追击——使用冲刺道具能轻松过关",
			"百万金币——使用磁铁道具能轻松过关",
			"逆境求生——使用冲刺道具能轻松过关",
			"争先恐后——使用氮气道具能轻松过关",
			"升级助理可以加强道具的效果",
			"车辆根据初始性能从高到低分配为 S、A、B、C 四个等级",
			"车辆根据性能参数的偏重分为 操控型、速度型、撞击型",
			"升级操控性，能使车辆更容易漂移",
			"升级加速度，能使车辆起步速度更快",
			"升级最大速度，能使突破车辆的速度上限",
			"升级撞击力，能使车辆更不惧怕撞击",
			"性能分是车辆的综合能力值，升级车辆能提高性能分",
			"当车辆性能分比关卡推荐性能分低，可能会比较难过关",
			"分秒必争——推荐用速度型的车辆",
			"争先恐后——推荐用速度型的车辆",
			"夺命追击——推荐用撞击型的车辆",
			"极速漂移——推荐用操控型的车辆",
			"弯多赛道建议用操控型的车辆",
			"直线赛道建议用速度型的车辆",
			"每天登陆游戏，即有奖励可以领取",
			"连续登陆的次数越多，奖励越丰厚，第七天奖励最好",
			"完成新手任务中的任务要求，即可领取不错的奖励",
			"联网挑战系统暂未开放，敬请期待",
			"特殊关卡需要指定车辆才能参赛",
			"对重力感应操作不适应，可以用方向键操作",
			"漂移过度会减速明显",
			"在撞击车辆的速度不够时，还是无法撞毁",
			"撞击迎面而来的车辆车辆，会使你受较大的损失",
			"买车时注意下商店的车辆包，有优惠套餐",
			"一次充值钻石越多，享受的优惠越大",
			"每辆车都有多款绚丽精彩的车漆",
			"有好点子，来加入官方的玩家交流QQ群：100000000",
			"给我们打气，就去下载商店给我们好评",
			"喜欢本游戏，也请分享给您身边的朋友一起玩吧",
			"提示",
			"确定",
			"取消",
			"仍然继续",
			"自动选用",
			"立即购买",
			"不丢弃",
			"丢弃",
			"注册游戏获得更好的游戏体验仅需6元",
			"是否花费如下金额购买[ffff00] {0} [-]？",
			"是否花费如下金额购买[ffff00] {0} [-]？",
			"是否花费如下金额购买[ffff00] {0} [-]？",
			"是否花费如下金额购买[ffff00] {0} [-]？",
			"您确定要丢弃这个难得的优惠礼包吗？",
			"您确定不要这个限时领取的试驾礼包吗？\n[ffff00] {0} [-]后将结束！",
			"是否花费如下金额解锁本章所有关卡？",
			"是否花费如下金额将车辆所有性能升至满级？",
			"您的金币数量不足了，立即使用[ffff00] {0}个钻石 [-]来完成操作？",
			"您的钻石数量不足了，立即获得[ffff00] {0}个钻石 [-]来完成操作？",
			"您的{0}数量不足了，立即获得[ffff00] {1}个{2} [-]来完成操作？",
			"您的钻石已经足够，是否继续购买[ffff00] {0} [-]？",
			"您的{0}已经足够，是否继续购买[ffff00] {1} [-]？",
			"您已成功充值{0}个{1}，\n还需[ffff00]{2}个{3}[-]来完成购买 [ffff00]{4}[-]，是否继续？",
			"本关是[ffff00]漂移赛[-]，建议用操控性70以上的[ffff00] {0} [-]参赛，\n是否购买？",
			"本关是[ffff00]撞击赛[-]，建议用撞击力2级以上的[ffff00] {0} [-]参赛，\n是否购买？",
			"本关是[ffff00]漂移赛[-]，建议用您已有的操控型车辆[ffff00] {0} [-]参赛，\n是否自动选用？",
			"本关是[ffff00]撞击赛[-]，建议用您已有的撞击型车辆[ffff00] {0} [-]参赛，\n是否自动选用？",
			"全部满级",
			"您的车辆已经满级了，不需要升级了！",
			"您已经拥有该车辆",
			"您的汽油已用完了，是否去商店购买？",
			"游戏运行缓慢，建议切换到流畅模式。",
			"您已成功解锁[ffff00] {0} [-]，快去挑战新的对手吧~",
			"确定要跳过全部新手教学吗？",
			"本车还未解锁，不能使用车漆，是否先购买本车？",
			"嗨~ \n还有很多对手等你挑战哦，确定不再玩一局就离开吗？",
			"您使用的版本已过期，请下载官方的最新正式版。\nwww.studio.example",
			"试玩版",
			"付费处理中，请稍后...",
			"恢复我的购买，处理中...",
			"付费失败，请稍候再试！",
			"获得 {0} {1} 个",
			"、",
			"（",
			"）",
			"×",
			"￥",
			"万",
			"跳过教学",
			"嗨~欢迎来到[ff0000]车神争霸[-]的赛车世界，我是您的助理，就叫我“小Q”吧！",
			"您来驾驶我的爱车“大黄蜂”吧~\n我坐副驾，让我们一起合作赢得这场比赛吧！",
			"分秒必争赛制是[ff0000]计时赛[-]，要求在限定时间内到达每个[ff0000]计时点[-]，到达即有[ff0000]时间加成[-]。",
			"如果[ff0000]时间耗尽[-]还未到达计时点，就[ff0000]游戏结束[-]了哦~",
			"这种赛制，小Q推荐您使用[ff0000]氮气道具[-]来给车[ff0000]加速[-]哦~\n好吧，让我们立即开跑吧！",
			"车在[ff0000]自动加速[-]！？没错，这样您就能腾出双手来把握方向啦~",
			"屏幕下方[ff0000]左右键[-]是用来[ff0000]控制方向[-]的哦~\n请点击试一试吧！",
			"做的不错！按键驾驶方式您已熟悉了。其实还有一种[ff0000]重力[-]驾驶方式哦~",
			"点击上方[ff0000]操作切换键[-]，可切换成[ff0000]重力[-]驾驶方式。",
			"[ff0000]重力[-]驾驶方式是[ff0000]左右倾斜设备[-]来控制车辆方向的哦~请试一试吧！",
			"很棒！重力驾驶方式您也掌握了哦~根据您的操作喜好，可随时[ff0000]切换驾驶方式[-]~",
			"对了！如果不喜欢当前车辆视角，可以点击上方[ff0000]视角切换键[-]哦~",
			"瞧这里~\n左上方是[ff0000]当前圈数[-]及[ff0000]总圈数[-]，接着下面是[ff0000]单圈时间[-]成绩。",
			"而这里呢，是本次比赛的[ff0000]玩法[-]及达成[ff0000]任务[-]的信息。",
			"哎呀~时间不多啦，我们得赶紧[ff0000]加速[-]！\n试一试我给您准备的[ff0000]氮气道具[-]！",
			"糟糕！前方很多[ff0000]障碍车辆[-]！\n幸好咱们有[ff0000]冲刺道具[-]，使用它一口气冲过去吧！",
			"哇！前方好多金光闪闪的[ff0000]金币[-]啊~可别错过捡取哦~\n[ff0000]磁铁道具[-]可就派上大用场啦！",
			"干的漂亮！这些基本驾驶一点都难不倒您~我有预感，不久的将来您就能成为新一代车神！",
			"那么，就继续朝着终点飞驰吧！\n胜利的话，会有不错的奖励哦~",
			"好遗憾！就差一点过关~不过没关系的，让我们再来一次吧~\n请点击[ff0000]再次挑战[-]。",
			"好厉害！您赢了比赛~\n看看有什么奖励品吧！\n请点击[ff0000]领取奖励[-]。",
			"这是本次比赛的[ff0000]奖励内容[-]，奖章获得的越多，奖品越丰厚哦~",
			"想获得[ff0000]更多奖章[-]，就要[ff0000]超额完成任务[-]。比如本次比赛就需要用尽量少的时间到达终点。",
			"当您每赢得[ff0000]一个奖章[-]，即可[ff0000]开启一个宝箱[-]，宝箱里有概率会出现很好的东西哦~",
			"那我们看看这次的宝箱里都有些啥？\n请点击[ff0000]宝箱图标[-]开启宝箱。",
			"运气不错哦~\n再看看右边的[ff0000]紫色宝箱[-]吧！",
			"紫色宝箱需用[ff0000]钻石开启[-]，很大机会能抽出更超值的宝贝哦~比如[ff0000]车辆[-]。",
			"[ff0000]本次[-]开启紫色宝箱[ff0000]免费[-]哦~\n请点击[ff0000]紫色宝箱[-]图标开启它吧！",
			"哇哦~\n您获得了一辆新车[ff0000]吉普牧马人[-]~\n您的旅程就从这辆车开始吧！",
			"这次收获了不少好东西吧~\n接下来我们[ff0000]回到主界面[-]吧~\n请点击[ff0000]主界面[-]按钮。",
			"嗨~这里就是您的[ff0000]主界面[-]了~看！您刚获得的靓车正在车库里蓄势待发呢~",
			"从这里开始，有很多精彩挑战等着您尝试哦~ [ff0000]单机闯关、联网对战、任务[-]等，让您乐此不彼呢！",
			"可别猴急！让我们先来把今天的[ff0000]登陆奖励[-]领取了吧~\n请点击[ff0000]登陆奖励[-]。",
			"[ff0000]每天[-]登录游戏都有[ff0000]奖品[-]可以领取哦~[ff0000]连续登陆[-]的次数越多奖品也会越好~记得每天来就对了。",
			"好了，我们接着继续去闯关吧！\n请点击[ff0000]单机闯关[-]。",
			"在单机闯关中，有大量丰富有趣的关卡等您挑战，每[ff0000]通过一关[-]即可[ff0000]解锁下一关[-]。",
			"那我们先从第一关开始吧！\n请点击[ff0000]关卡1-1[-]。",
			"这里是本关卡的[ff0000]详细信息[-]，如赛制、场地、难度、参赛选手等，当然还有更重要是[ff0000]奖励信息[-]。",
			"这个展厅展示了所有车辆哦~\n[ff0000]性能分值越高[-]的车辆[ff0000]越优秀[-]。",
			"车辆根据性能值分配偏重，可分为[ff0000]操控型、速度型、撞击型[-]。",
			"[ff0000]操控型[-]的车更容易[ff0000]漂移[-]；\n\r[ff0000]速度型[-]的车跑的[ff0000]更快[-]；\n\r[ff0000]撞击型[-]的车能[ff0000]撞翻[-]道路车辆。",
			"您的爱车[ff0000]吉普牧马人[-]属于[ff0000]撞击型[-]，可以撞翻道路上的其他小车哦~",
			"这次我们了解下怎样给车升级。\n请点击[ff0000]升级[-]按钮。",
			"升级[ff0000]加速度[-]和[ff0000]操控性[-]，使您的车辆[ff0000]性能分达到570[-]。",
			"很棒！您的车辆[ff0000]性能分[-]已经提升到[ff0000]570[-]了。\n请点击[ff0000]返回[-]按钮。",
			"您已经学会了给车辆升级了，那我们继续到下一步吧！\n请点击[ff0000]继续[-]按钮。",
			"比赛前还可为爱车[ff0000]装配道具[-]哦~\n这三种道具在上次比赛中可帮你大忙了。",
			"那这次，我们再补充一点氮气道具吧~\n点击[ff0000]购买氮气[-]道具。",
			"好了~万事俱备，让我们进入比赛吧！\n点击[ff0000]开始比赛[-]。",
			"嘿！告诉您一个秘密。您还可给小Q[ff0000]升级[-]哦~ 按我步骤，请点击[ff0000]主界面[-]按钮。",
			"在我身旁的[ff0000]助理[-]按钮，点击进去后，能查看我的升级作用~\n请点击[ff0000]助理[-]按钮。",
			"看吧！将我升到下一等级，可以[ff0000]延长氮气时间[-]和[ff0000]增加过关金币奖励[-]呢~",
			"现在就给我[ff0000]升级[-]吧！\n\r点击[ff0000]升级[-]按钮。",
			"嗯~不错！\n我可以感觉到，以后能为您帮上大忙了，记得经常来[ff0000]升级[-]吧。",
			"好了~\n我们再次回到主界面吧！\n请点击[ff0000]返回[-]按钮。",
			"恭喜您，[ff0000]完成了新手教学[-]！\n查看[ff0000]新手任务[-]，可以[ff0000]领取奖励[-]哦！",
			"点击屏幕继续",
			"点击左右键控制车辆方向",
			"点击上面的驾驶切换键",
			"左右倾斜设备控制车辆方向",
			"点击氮气道具",
			"点击冲刺道具",
			"点击磁铁道具",
			"点击再次挑战",
			"选择一个妙招，轻松赢比赛",
			"点击领取奖励",
			"点击宝箱",
			"点击主界面",
			"点击登陆奖励",
			"点击领取",
			"点击单机闯关",
			"点击关卡",
			"点击继续",
			"点击升级",
			"点击升级2次加速度",
			"点击升级2次操控性",
			"点击返回",
			"点击购买氮气",
			"点击开始比赛",
			"点击助理",
			"点击新手任务",
			"分秒必争是[ff0000]计时赛[-]，要求在时限内到达每个[ff0000]计时点[-]，并最后[ff0000]到达终点[-]。",
			"欢迎来到车神争霸！争先恐后是[ff0000]排名赛[-]，要求保持领先对手，至少以[ff0000]前三名[-]的成绩到达终点。",
			"夺命追击是[ff0000]撞击赛[-]，要求[ff0000]撞毁指定数量的车辆[-]，并[ff0000]在时限内到达终点[-]。",
			"逆境求生是[ff0000]生存赛[-]，要求躲避逆向行驶而来的车辆，至少[ff0000]保留一颗生命值[-]并[ff0000]到达终点[-]。",
			"百万金币是[ff0000]金币赛[-]，要求[ff0000]捡取指定数量的金币[-]，并[ff0000]在时限内到达终点[-]。",
			"极速漂移是[ff0000]漂移赛[-]，要求左右摇摆车辆产生漂移，[ff0000]获得指定漂移得分[-]并[ff0000]在时限内到达终点[-]。",
			"车在行驶时会[ff0000]自动加速[-]，您只需控制好车辆的行驶方向。",
			"点击下方的[ff0000]左方向键、右方向键[-]，可以控制车辆行驶方向。",
			"另一种[ff0000]重力感应[-]的驾驶方式，可以点击上方的[ff0000]驾驶切换键[-]。",
			"点击上方的[ff0000]视角切换键[-]，可以更换车辆视角。",
			"点击[ff0000]氮气道具键[-]，可以给车辆瞬间提速。",
			"点击[ff0000]磁铁道具键[-]，可以收集沿途的金币。",
			"点击[ff0001]冲刺道具键[-]，可以加速飞奔，撞翻路上一切障碍物。",
			"刚才的比赛您表现很精彩！接下来踏上车神之路的第一步吧！\n点击[ff0000]关卡1-1[-]。",
			"点击[ff0000]继续[-]按钮，进入选车界面。",
			"车辆根据性能值分配偏重，分为[ff0000]操控型、速度型、撞击型[-]。",
			"[ff0000]操控型[-]的车更容易[ff0000]漂移[-]；\n\r[ff0000]速度型[-]的车跑的[ff0000]更快[-]；\n\r[ff0000]撞击型[-]的车能[ff0000]撞击[-]障碍车辆。",
			"点击[ff0000]升级[-]按钮，进入本车的升级界面。",
			"点击[ff0000]加速度[-]升级按键，为车辆升一次级。",
			"在比赛前，建议多配备一些道具，以备比赛中的不时之需。",
			"助理在比赛中也能起到很大辅助作用，点击[ff0000]助理[-]按钮，进入助理的升级界面。",
			"助理的每次升级都能[ff0000]加强道具效果[-]，点击[ff0000]升级[-]按钮，将助理升到下一等级。",
			"新手教学已全部完成，请继续挑战吧！",
			"点击屏幕继续",
			"点击左右键控制车辆方向",
			"点击上面的驾驶切换键",
			"左右倾斜设备控制车辆方向",
			"点击上面的视角切换键",
			"点击氮气道具",
			"点击磁铁道具",
			"点击冲刺道具",
			"点击升级",
			"点击升级1次加速度",
			"点击助理",
			"点击返回",
			"新手任务",
			"已完成",
			"奖励",
			"领取",
			"新手上路",
			"三个奖章",
			"氮气燃烧",
			"邪恶冲击",
			"敛财土豪",
			"满血过关",
			"漂移高手",
			"首次过关",
			"奖章达人",
			"改车专家",
			"完成新手教学",
			"任意一关获得[ffcc00] {0} [-]个奖章",
			"任意一关内氮气喷射距离达到[ffcc00] {0} [-]米",
			"任意一关内撞毁车辆数量达到[ffcc00] {0} [-]辆",
			"任意一关内捡取金币数量达到[ffcc00] {0} [-]个",
			"任意一关内保留[ffcc00] {0} [-]颗生命满血过关",
			"任意一关内获得漂移[ffcc00] {0} [-]分",
			"首次通过关卡[ffcc00] {0} [-]",
			"总共获得[ffcc00] {0} [-]个奖章",
			"任意车辆所有性能升至满级",
			"欢迎回来~\n\r您的爱车已准备就绪，随时可以出战！",
			"乘上您的座驾，制霸全公路赛事！征服所有车手！",
			"经常给您的爱车升级，让它在比赛中发挥出最佳性能！",
			"嗨！~\n\r想强化道具效果，别忘了在我这里升级哦！",
			"某些豪车也可以用金币解锁哦，快去赚取更多金币吧！",
			"钻石不足时，可以去商店购买，买的越多越优惠！",
			"如果您同时喜欢好几辆车，可以考虑去商店购买车辆包，有优惠呢！",
			"比赛结束的紫色宝箱要花费钻石开启，可能会开出翻倍数量的钻石哦！",
			"每天登陆游戏，免费领取各种奖品！",
			"每款车型都有很多炫丽的车漆供您选择！",
			"感觉不太会漂移吗？\n\r建议升级操控性，或者购买一辆操控型的车辆！",
			"车辆撞击力如果未达到2级，是无法撞毁任何车辆的哦！",
			"记得经常给我升级，能增强各种道具的使用效果哦~",
			"亲~\n\r升级助理，还可增加金币奖励加成，您可不会吃亏哦~",
			"要知道，每为我升级一次，就可以为某个道具延长施放时间~",
			"强化道具效果的艰巨任务就交给我吧~",
			"我总共可以升到25级哦~\n\r满级的我才是我的真本领。",
			"升级的感觉真的很棒~\n 不论您驾驶任何车辆，升级的道具效果都是有效的。",
			"升级的效果将作用于您购买的道具哦~",
			"助理升级，能帮助您节省游戏中的道具使用量哦~",
			"升级要花费大量金币哦~\n 您可以去比赛中赚取。",
			"升级助理主要是能强化道具使用效果，也能增加金币收益~",
			"就差一点，您就能赢得比赛！\n\r建议您提升车辆[ff0000]加速度[-]等级，或者购买[ff0000]终极跑车[-]！",
			"对手车辆可能比您的更优秀！\n\r建议您提升车辆[ff0000]加速度[-]等级，或者购买[ff0000]终极跑车[-]！",
			"想要轻松撞毁更多车辆吗？\n\r建议您提升车辆[ff0000]撞击力[-]等级，或者装配[ff0000]道具包[-]！",
			"怕撞上逆向车辆吗？\n\r建议您提升车辆[ff0000]撞击力[-]等级，或者装配[ff0000]道具包[-]！",
			"捡不齐金币数量吗~\n\r建议您装配[ff0000]道具包[-]，内含自动吸金币的[ff0000]磁铁[-]道具！",
			"觉得漂移赛很难过关吗~\n\r建议您提升车辆[ff0000]操控性[-]等级，或者购买[ff0000]终极跑车[-]！",
			"很可惜！您未到达终点~\n\r建议您将车辆[ff0000]升至满级[-]，或者购买[ff0000]终极跑车[-]！"
		},
		{
			"Daily Award",
			"The {0} day",
			"{0} *{1}",
			"Get",
			"You have no chance to test drive,plase come tommorw~",
			"Coin",
			"Diamond",
			"Gas",
			"N2O",
			"Dash",
			"Magnet",
			"Diamond",
			"Exchange",
			"CarPack",
			"Item",
			"{0}",
			"Few",
			"Little",
			"Middle",
			"Big",
			"Little",
			"Middle",
			"Big",
			"Bigger",
			"Gas Pack",
			"Item Pack",
			"CarPack01",
			"CarPack02",
			"CarPack03",
			"CarPack04",
			"Diamond {0}",
			"Diamond {0}",
			"Diamond {0}",
			"Diamond {0}",
			"Coin {0}",
			"Coin {0}",
			"Coin {0}",
			"Coin {0}",
			"Gas {0}",
			"N2O {0}",
			"Dash {0}",
			"Magnet {0}",
			"N2O 10\n\rDash 10\n\rMagnet 10",
			"CarPack01",
			"CarPack02",
			"CarPack03",
			"CarPack04",
			"Diamond can be used to unlock car",
			"extra 6 \n Equals to discount {0}",
			"extra 25 \n Equals to discount {0}",
			"extra 128 \n Equals to discount {0}",
			"Coin can be used to upgrade",
			"extra 2.5w \n Equals to discount {0}",
			"extra 21.5w \n Equals to discount {0}",
			"extra 21.5w \n Equals to discount {0}",
			"Full gas, keep driving",
			string.Empty,
			"Unlock level B - WRANGLER\nUnlock level C - CAMARO\n[ffcc00]（save 5 dollars）[-]",
			"Unlock level A - MUSTANG\nUnlock level C - EVO\n[ffcc00]（save 5 dollars）[-]",
			"Unlock level A - LP570\nUnlock level B - F458\n[ffcc00]（save 5 dollars）[-]",
			"Unlock level S - AGERA\nUnlock level A - X6\n[ffcc00]（save 15 dollars）[-]",
			"Item Gift",
			"FirstPay Gift",
			"FirstPay Gift",
			"Beginner Gift",
			"Advanced Gift",
			"N2O Gift",
			"Dash Gift",
			"Magnet Gift",
			"Drift Gift",
			"Drift2 Gift",
			"TestCar Gift",
			"TestCar Gift",
			"TestCar Gift",
			"TestCar Gift",
			"TestCar Gift",
			"TestCar Gift",
			"TestCar Gift",
			"TestCar Gift",
			"TestCar Gift",
			"TestCar Gift",
			"TestCar Gift",
			"Big Gift",
			"Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
			"Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
			"Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
			"Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
			"Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
			"Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
			"Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
			"Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
			"Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
			"Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
			"Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
			"Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
			"Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
			"Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
			"Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
			"Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
			"Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
			"Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
			"Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
			"Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
			"Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
			"Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
			"Congratulations,you get [ffffff]dollar 18[-] {0}, including:",
			"you can buy someting to get it\nit's scarce, don't miss it~",
			"you can buy someting to get it\nit's scarce, don't miss it~",
			"you can take money to get it. It's scarce, don't miss it~",
			"you can take money to get it. It's scarce, don't miss it~",
			"you can take money to get it. It's scarce, don't miss it~",
			"you can take money to get it. It's scarce, don't miss it~",
			"you can take money to get it. It's scarce, don't miss it~",
			"you can take money to get it. It's scarce, don't miss it~",
			"you can take money to get it. It's scarce, don't miss it~",
			"you can take money to get it. It's scarce, don't miss it~",
			"you can take money to get it. It's scarce, don't miss it~",
			"you can take money to get it. It's scarce, don't miss it~",
			"you can take money to get it. It's scarce, don't miss it~",
			"you can take money to get it. It's scarce, don't miss it~",
			"you can take money to get it. It's scarce, don't miss it~",
			"you can take money to get it. It's scarce, don't miss it~",
			"you can take money to get it. It's scarce, don't miss it~",
			"you can take money to get it. It's scarce, don't miss it~",
			"you can take money to get it. It's scarce, don't miss it~",
			"you can take money to get it. It's scarce, don't miss it~",
			"you can take money to get it. It's scarce, don't miss it~",
			"Get Now",
			"Charge",
			"Special",
			"New",
			"CHAPTER ONE",
			"CHAPTER TWO",
			"CHAPTER THREE",
			"CHAPTER FOUR",
			"CHAPTER FIVE",
			"CHAPTER TEST",
			"Coidition",
			"pass or buy",
			"Rank",
			"Time",
			"Impact",
			"Coin",
			"Survivor",
			"Drift",
			"Test",
			"Rank Limit",
			"Time Limit",
			"Kill all other cars",
			"Coin Limit",
			"Be alive before arrived",
			"Drift Time Limit",
			"Skip tip",
			"not tip any more",
			"rule",
			"rule",
			"rule",
			"rule",
			"rule",
			"rule",
			"rule",
			"rule",
			"rule",
			"rule",
			"rule",
			"rule",
			"rule",
			"Current Car:",
			"NODOUBLE",
			"DOUBLEX2",
			"DOUBLEX3",
			"SPEED_NOT",
			"LEVEL_NOT",
			"SHIELD_LOSS",
			"Result",
			"Condition",
			"Award01",
			"Award02",
			string.Empty,
			string.Empty,
			"The {0}",
			"Less than {0}",
			"Kill {0} Car",
			"{0} Coins",
			"{0} HP Remain",
			"Drift {0} meter",
			"Forward",
			"Backward",
			"{0}Lap",
			"Award Detail",
			"Break Record",
			"Hard:",
			"Racer:",
			"Car Recommend: ",
			"Car Limit: ",
			"Select Car",
			"Shang Hai",
			"Hong Kong",
			"Szechwan",
			"Round Train",
			"Snow Mountain",
			"Simple Track",
			"City",
			"QiuMin",
			"A Shu",
			"Xiao Jin",
			"Jing",
			"LingLing",
			"Jay",
			"Zhi",
			"Hai",
			"HanHan",
			"Shu Ma He",
			"Bulaien",
			"Tang",
			"Unknown",
			"Performance [ffffff]{0}[-] / {1}",
			"Current:",
			"Speed",
			"Acc",
			"Control",
			"Crash",
			"LOW",
			"MEDIUM",
			"HIGH",
			"Buy CarPack",
			"Paint",
			"Upgrade",
			"Buy",
			"Continue",
			"Jeep",
			"Toyota",
			"CAMARO",
			"BMW",
			"Porsche",
			"Ferrair",
			"Lamborghini",
			"Hummer",
			"Ford",
			"Benz",
			"Bugatti",
			"Agera",
			"BASEIC",
			"CLASSIC",
			"PRECIOUS",
			"Car Upgrade",
			"run faster",
			"start faster",
			"turn around esier",
			"stronger",
			"MAX",
			"Up Max Once",
			"EQUIP",
			"START",
			"it can increase your speed",
			"speedup and clean all roadblock",
			"attract the around coins",
			"RESUME",
			"RESTART",
			"SETTING",
			"QUIT",
			"Unfinished",
			"Result:",
			"Condition:",
			"Arrived",
			"test chance used",
			"The {0}",
			"At Least {0}",
			"{0}",
			"Not arrive",
			"Less Than {0}",
			"Kill {0} Car",
			"Kill {0} Car in the limit time",
			"Pick up {0} Coins",
			"Pick up {0} Coins in the limit time",
			"Remain {0} HP",
			"Keep Alive Before Arrived",
			"Drift {0} meter",
			"Drift {0} meter in the limit time",
			"Get Award",
			"New Record!!",
			"Get Award",
			"Medals:",
			"[808080]Can get 3 medals[-]",
			string.Empty,
			string.Empty,
			"Coins:",
			"Pass",
			"Break",
			"Pickup",
			"Addition",
			"Need get {0} medals",
			string.Empty,
			string.Empty,
			"Main",
			"Continue",
			"Upgrade",
			"Level",
			"Retry",
			"Win Way",
			"Up to full",
			"This car upgrade full all",
			"Already full",
			"Buy car",
			"Buy AGERA-R",
			"Already buy",
			"Buy items",
			"N2O ×10 \nDash ×10\nMagnet ×10",
			"License",
			"TestDrive",
			"get car",
			"Gift",
			"left time {0}",
			"LoginAward",
			"FirstCharge",
			"get car",
			"Charge",
			"for sales",
			"Service",
			"Comment",
			"Assist",
			"Car",
			"OffLine",
			"OnLine",
			"Suggest",
			"Comment",
			"SERVICE",
			"contact the service",
			"Feedback",
			"Help",
			"Example Studio",
			"ABOUT",
			"Game Name: NeedForCrazy",
			"Game Ver: {0}",
			"Game Type: racing > car",
			"Game Dev: Example Studio",
			"Copyright",
			"Copyright Content",
			"TEL:",
			"000-0000 0000",
			"QQ:",
			"10000000000",
			"Homepage:",
			"www.studio.example",
			"QQ Group:",
			"100000000",
			"copy",
			"Copyed",
			"SETTING",
			"Control Way:",
			"Drive View:",
			"MUSIC:",
			"SOUND:",
			"FLUENT:",
			"KEY",
			"GRAVITY",
			"STD",
			"OVER",
			"ON",
			"OFF",
			"GUIDE",
			"PROFILE",
			"RESTORE",
			"PROFILE",
			"My Name:",
			"My Head:",
			"HELP",
			"How to drive?",
			"Use key or gravity",
			"How to drive?",
			"Use key or gravity",
			"How to drive?",
			"Use key or gravity",
			"How to drive?",
			"Use key or gravity",
			"How to drive?",
			"Use key or gravity",
			"How to drive?",
			"Use key or gravity",
			"How to drive?",
			"Use key or gravity",
			"How to drive?",
			"Use key or gravity",
			"How to drive?",
			"Use key or gravity",
			"How to drive?",
			"Use key or gravity",
			"How to drive?",
			"Use key or gravity",
			"How to drive?",
			"Use key or gravity",
			"How to drive?",
			"Use key or gravity",
			"FEEDBACK",
			"Level",
			"N2O",
			"Dash",
			"Magnet",
			"Cross",
			"CoinAward",
			"NextLevel",
			"Need",
			"Upgrade",
			"Loading...",
			"Tip01",
			"Tip02",
			"Tip03",
			"Tip04",
			"Tip05",
			"Tip06",
			"Tip07",
			"Tip08",
			"Tip09",
			"Tip10",
			"Tip11",
			"Tip12",
			"Tip13",
			"Tip14",
			"Tip15",
			"Tip16",
			"Tip17",
			"Tip18",
			"Tip19",
			"Tip20",
			"Tip21",
			"Tip22",
			"Tip23",
			"Tip24",
			"Tip25",
			"Tip26",
			"Tip27",
			"Tip28",
			"Tip29",
			"Tip30",
			"Tip31",
			"Tip32",
			"Tip33",
			"Tip34",
			"Tip35",
			"Tip36",
			"Tip37",
			"Tip38",
			"Tip39",
			"Tip40",
			"Tip41",
			"Tip42",
			"Tip43",
			"Tip44",
			"Tip45",
			"Tip46",
			"Tip47",
			"Tip48",
			"Tip49",
			"TIP",
			"Confirm",
			"Cancel",
			"Continue",
			"Select",
			"Buy",
			"Don't give up",
			"Give up",
			string.Empty,
			"confirm to pay {0} dollars to buy?",
			"confirm to pay {0} dollars to buy?",
			"confirm to pay {0} dollars to buy?",
			"confirm to pay {0} dollars to buy?",
			"confirm to give up?",
			"confirm to give up?",
			"confirm to unlock the chapter?",
			"confirm to pay {0} diamond to upgrade max?",
			"coin is not enough, confirm to buy?",
			"diamond is not enough, confirm to buy?",
			"{0} is not enough, confirm to buy?",
			"diamond is enough, continue to buy?",
			"{0} is enough, continue to buy?",
			"Continue to pay?",
			"Continue to play?",
			"Continue to play?",
			"Continue to play?",
			"Continue to play?",
			"all is full",
			"your car is full",
			"you have the car",
			string.Empty,
			string.Empty,
			"you unlock [{0}], play it!",
			"Confirm to skip?",
			"buy the car first?",
			"Confirm to quit?",
			"It's deadline!",
			"Demo Version",
			"Purchasing...",
			"Loading...",
			"Pay failed, please try again!",
			"Get {0} {1}",
			" ",
			"(",
			")",
			"*",
			"$",
			"TenThousand",
			"SKIP",
			"guide00",
			"guide01",
			"guide02",
			"guide03",
			"guide04",
			"guide05",
			"guide06",
			"guide07",
			"guide08",
			"guide09",
			"guide10",
			"guide11",
			"guide12",
			"guide13",
			"guide14",
			"guide15",
			"guide16",
			"guide17",
			"guide18",
			"Good regret it! It was almost pass off.\nDon't be discouraged.\nPlease click [ff0000]Try again[-] to replay.",
			"Amazing, you win the game~\nLet's see what rewards it!\nPlease click [ff0000]Get Award[-].",
			"guide01",
			"guide02",
			"guide03",
			"guide04",
			"guide05",
			"guide06",
			"guide07",
			"guide08",
			"guide09",
			"guide01",
			"guide02",
			"guide03",
			"guide04",
			"guide05",
			"guide01",
			"guide02",
			"guide03",
			"guide01",
			"guide02",
			"guide03",
			"guide04",
			"guide05",
			"guide06",
			"guide07",
			"guide08",
			"guide09",
			"guide10",
			"guide11",
			"guide01",
			"guide02",
			"guide03",
			"guide04",
			"guide05",
			"guide06",
			"guide07",
			"click to continue",
			"click to control the direction",
			"click to switch operate",
			"control the direction",
			"click the n2o",
			"click the dash",
			"clikc the magnet",
			"click to retry",
			"select a method to win the race easier",
			"click to get the award",
			"click the treasure",
			"click to main view",
			"click to get login award",
			"click to get",
			"click to race",
			"click the level",
			"click to continue",
			"click to upgrade",
			"click twice to upgrade accele",
			"click twice to upgrade control",
			"click to back",
			"click to buy 3 n20",
			"click to start game",
			"click the assistant",
			"click to task",
			"teach01",
			"teach02",
			"teach03",
			"teach04",
			"teach05",
			"teach06",
			"teach07",
			"teach08",
			"teach09",
			"teach10",
			"teach11",
			"teach12",
			"teach13",
			"teach14",
			"teach15",
			"teach16",
			"teach17",
			"teach18",
			"teach19",
			"teach20",
			"teach21",
			"teach22",
			"teach23",
			"click to continue",
			"click to control the car",
			"click to switch operate",
			"shake to control the car",
			"click to switch view",
			"click the n2o",
			"click the magnet",
			"click the dash",
			"click to upgrade",
			"click to upgrade acc",
			"click the assistant",
			"click to back",
			"TASK",
			"Got",
			"Reward",
			"Get",
			"GUIDE",
			"THREE",
			"N2O",
			"IMPACT",
			"COIN",
			"LIFE",
			"DRIFT",
			"PASS",
			"MEDAL",
			"UPGRADE",
			"complete the guide",
			"get {0} medals",
			"n20 {0} miles",
			"destroy {0} cars",
			"get {0} coins",
			"be lived",
			"drift {0} miles",
			"first pass {0}",
			"get {0} medals total",
			"any car upgrade max",
			"chat01",
			"chat02",
			"chat03",
			"chat04",
			"chat05",
			"chat06",
			"chat07",
			"chat08",
			"chat09",
			"chat10",
			"chat11",
			"chat12",
			"chat01",
			"chat02",
			"chat03",
			"chat04",
			"chat05",
			"chat06",
			"chat07",
			"chat08",
			"chat09",
			"chat10",
			"chat01",
			"chat02",
			"chat03",
			"chat04",
			"chat05",
			"chat06",
			"chat07"
		}
	};
}
