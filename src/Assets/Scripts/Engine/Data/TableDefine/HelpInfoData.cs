/*
 * Lists the 13 help entries, where entry n uses title index 367 + 2n and text index 368 + 2n, and
 * gives each entry ID a named constant.
 */
using UnityEngine;

public class HelpInfoData{

	public static readonly HelpInfo[] dataArray = new HelpInfo[] {
		new HelpInfo(0,367,368),
		new HelpInfo(1,369,370),
		new HelpInfo(2,371,372),
		new HelpInfo(3,373,374),
		new HelpInfo(4,375,376),
		new HelpInfo(5,377,378),

		new HelpInfo(6,379,380),
		new HelpInfo(7,381,382),
		new HelpInfo(8,383,384),
		new HelpInfo(9,385,386),
		new HelpInfo(10,387,388),

		new HelpInfo(11,389,390),
		new HelpInfo(12,391,392),
	};


	public const int ID_WHAIT = 0;
	public const int ID_CONTROL_LOUCH = 1;
	public const int ID_CONTROL_GRAVIER = 2;
	public const int ID_CONTROL_AERIEN = 3;
	public const int ID_CONTROL_GENERAL = 4;
	public const int ID_OBJ_CHARGE = 5;
	
	public const int ID_OBJ_NITRO = 6;
	public const int ID_OBJ_DASH = 7;
	public const int ID_OBJ_MAGNET = 8;
	public const int ID_OBJ_DIAMOND = 9;
	public const int ID_OBJ_COIN = 10;
	
	public const int ID_STUNT_ATTACH_CAR = 11;
	public const int ID_STUNT_ATTACH_OBJ = 12;

	/// <summary>
	/// Matches the length of dataArray, whose IDs 0 to 12 equal their array positions.
	/// </summary>
	public const int ID_COUNT = 13;
}
