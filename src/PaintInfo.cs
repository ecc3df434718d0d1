/*
 * Defines the fixed table of paint entries: 74 integer ids, 0 to 73, and the jagged array PARAM
 * that groups one PaintInfo per id into twelve rows. Each row's entries share the second
 * constructor argument, which equals the row's position, and ids are handed out in row order, so
 * reading PARAM row by row yields ids 0, 1, 2 up to 73. PaintInfoModel scans PARAM to return a row
 * by pid, find one entry by idInt, pick a random entry or unlock every entry, so the constants,
 * the row grouping and PaintCount must change together.
 */
using UnityEngine;

//塗装の情報
public class PaintInfoData
{
	/// <summary>
	/// Ids 0–6 fill row 0, the row whose entries pass 0 as second argument; each constant here is
	/// passed as the first argument of exactly one entry in PARAM.
	/// </summary>
	public const int Red = 0;
	public const int ArmyGreen = 1;
	public const int BrownOrange = 2;
	public const int KhaKi = 3;
	public const int White = 4;
	public const int ChinaGold = 5;
	public const int Black = 6;
	/// <summary>
	/// Ids 7–9 fill row 1; White_PY and White_DPY both carry the name "White" and differ in the
	/// strings that follow, so the id, not the name, tells them apart.
	/// </summary>
	public const int White_PY = 7;
	public const int Red_PY = 8;
	public const int White_DPY = 9;
	/// <summary>
	/// Ids 10–14 fill row 2; BeeYellow here, BeeYellow_SP (28) and BeeYellow_DTSO (32) are separate
	/// entries in three rows with equal hex values.
	/// </summary>
	public const int BeeYellow = 10;
	public const int Red_PH = 11;
	public const int SkyBlue = 12;
	public const int SilverGray = 13;
	public const int Black_PH = 14;
	/// <summary>
	/// Ids 15–22 fill row 3, whose eight entries all pass "Black" as fourth argument and "None" as
	/// fifth.
	/// </summary>
	public const int White_RAF = 15;
	public const int Red_RAF = 16;
	public const int SilverGray_RAF = 17;
	public const int BrownOrange_RAF = 18;
	public const int DarkRed_RAF = 19;
	public const int IronGray_RAF = 20;
	public const int SapphireBlue_RAF = 21;
	public const int Black_RAF = 22;
	/// <summary>
	/// Ids 23–30 fill row 4, where every entry passes "Blue" and "None".
	/// </summary>
	public const int SkyBlue_SP = 23;
	public const int SilverWhite = 24;
	public const int CreamyYellow = 25;
	public const int SilverGray_SP = 26;
	public const int BlueGreen = 27;
	public const int BeeYellow_SP = 28;
	public const int RacingGreen = 29;
	public const int Black_SP = 30;
	/// <summary>
	/// Ids 31–36 fill row 5; only its last three entries pass a fifth string other than "None".
	/// </summary>
	public const int Red_DTSO = 31;
	public const int BeeYellow_DTSO = 32;
	public const int SilverGray_DTSO = 33;
	public const int IronGray_DTSO = 34;
	public const int DarkRed_DTSO = 35;
	public const int Black_DTSO = 36;
	/// <summary>
	/// Ids 37–45 fill row 6, the longest row with nine entries; Black_FB and Black2_FB share name
	/// and hex values and differ only in the fifth string.
	/// </summary>
	public const int Yellow_FB = 37;
	public const int White_FB = 38;
	public const int BrownOrange_FB = 39;
	public const int Purple = 40;
	public const int IronGray_FB = 41;
	public const int BlueGreen_FB = 42;
	public const int FluorGreen = 43;
	public const int Black_FB = 44;
	public const int Black2_FB = 45;
	/// <summary>
	/// Ids 46–49 fill row 7; all three entries after the first pass 244 and 73.
	/// </summary>
	public const int KhaKi_PT = 46;
	public const int SilverGray_PT = 47;
	public const int BrownOrange_PT = 48;
	public const int Black_PT = 49;
	/// <summary>
	/// Ids 50–55 fill row 8, whose entries all pass a fifth string beginning with V07_.
	/// </summary>
	public const int SilverWhite_DPA = 50;
	public const int SapphireBlue_DPA = 51;
	public const int DarkRed_DPA = 52;
	public const int SkyBlue_DPA = 53;
	public const int SilverGray_DPA = 54;
	public const int Black_DPA = 55;
	/// <summary>
	/// Ids 56–59 fill row 9; as in row 7, every entry after the first passes 244 and 73.
	/// </summary>
	public const int White_BR = 56;
	public const int Red_BR = 57;
	public const int Green_BR = 58;
	public const int IronGray_BR = 59;
	/// <summary>
	/// Ids 60–65 fill row 10; its fourth argument is "Blue" for every entry except Yellow_SLY,
	/// which passes "Brown".
	/// </summary>
	public const int Black_SLY = 60;
	public const int Black2_SLY = 61;
	public const int Yellow_SLY = 62;
	public const int BlackBlue_SLY = 63;
	public const int White_SLY = 64;
	public const int IronGray_SLY = 65;
	/// <summary>
	/// Ids 66–73 fill row 11, the last row; Black_JG at 73 is the highest id.
	/// </summary>
	public const int Red_JG = 66;
	public const int Yellow_JG = 67;
	public const int SilverGray_JG = 68;
	public const int White_JG = 69;
	public const int BlueGreen_JG = 70;
	public const int BrownOrange_JG = 71;
	public const int IronGray_JG = 72;
	public const int Black_JG = 73;
	/// <summary>
	/// PaintCount equals the number of entries in PARAM and one more than the highest id, 73 + 1 =
	/// 74, so counting from 0 to PaintCount - 1 covers every id.
	/// </summary>
	public const int PaintCount = 74;

	/// <summary>
	/// Rows are ordered by the second constructor argument, 0 to 11, and each row holds a single
	/// value of it. The first entry of each row passes null, false, null as its last three
	/// arguments; every other entry passes 242, 243 or 244 with true and 71, 72 or 73, always
	/// paired 242/71, 243/72, 244/73. GetPaintList reads index 0 of each row, so no row may be
	/// empty.
	/// </summary>
	public static readonly PaintInfo[][] PARAM =
	{
		new []
		{
			new PaintInfo(Red, 0, "Red", "Blue", "V09_BlackMap2", 0xff0000, 0xb40000, null, false, null), 
			new PaintInfo(ArmyGreen, 0, "ArmyGreen", "Blue", "V09_BlackMap2", 0xa9b12a, 0x3a3e0e, null, false, null),
			new PaintInfo(BrownOrange, 0, "BrownOrange", "Blue", "None", 0xff9900, 0x993300, 242, true, 71), 
			new PaintInfo(KhaKi, 0, "KhaKi", "Blue", "V09_KhaKiMap1", 0xf7e0c6, 0x746446, 243, true, 72), 
			new PaintInfo(White, 0, "White", "Blue", "V09_WhiteMap1", 0xffffff, 0xcccccc, 243, true, 72), 
			new PaintInfo(ChinaGold, 0, "ChinaGold", "Blue", "V09_BlackMap2", 0xffe5ab, 0x83601e, 244, true, 73), 
			new PaintInfo(Black, 0, "Black", "Blue", "V09_BlackMap1", 0x323232, 0x000000, 244, true, 73),
		},
		new[]
		{
			new PaintInfo(White_PY, 1, "White", "Brown", "V06_BlackMap1", 0xffffff, 0xcccccc, null, false, null),
			new PaintInfo(Red_PY, 1, "Red", "Brown", "V06_BlackMap1", 0xff0000, 0xb40000, 242, true, 71),
			new PaintInfo(White_DPY, 1, "White", "Black", "V06_BlackMap2", 0xffffff, 0xcccccc, 243, true, 72)
		},
		new[]
		{
			new PaintInfo(BeeYellow, 2, "BeeYellow", "Blue", "V13_BlackMap1", 0xffd500, 0xff8600, null, false, null),
			new PaintInfo(Red_PH, 2, "Red", "Blue", "V13_BlackMap1", 0xff0000, 0xb40000, 243, true, 72),
			new PaintInfo(SkyBlue, 2, "SkyBlue", "Blue", "V13_BlackMap2", 0x6fcaff, 0x0064f0, 243, true, 72),
			new PaintInfo(SilverGray, 2, "SilverGray", "Blue", "V13_BlackMap2", 0xc7cad3, 0x53555e, 244, true, 73), 
			new PaintInfo(Black_PH, 2, "Black", "Blue", "None", 0x323232,0x000000, 244, true, 73),
		},
		new[]
		{
			new PaintInfo(White_RAF, 3, "White", "Black", "None", 0xffffff, 0xcccccc, null, false, null),
			new PaintInfo(Red_RAF, 3, "Red", "Black", "None",  0xff0000, 0xb40000,  242, true, 71), 
			new PaintInfo(SilverGray_RAF, 3, "SilverGray", "Black", "None", 0xc7cad3, 0x53555e,  242, true, 71), 
			new PaintInfo(BrownOrange_RAF, 3, "BrownOrange", "Black", "None", 0xff9900, 0x993300, 243, true, 72), 
			new PaintInfo(DarkRed_RAF, 3, "DarkRed", "Black", "None", 0x96404c, 0x320201, 243, true, 72), 
			new PaintInfo(IronGray_RAF, 3, "IronGray", "Black", "None", 0x5f647b, 0x343747, 243, true, 72), 
			new PaintInfo(SapphireBlue_RAF, 3, "SapphireBlue", "Black", "None", 0x1400be, 0x00012c, 244, true, 73), 
			new PaintInfo(Black_RAF, 3, "Black", "Black", "None", 0x323232, 0x000000, 244, true, 73), 
		},
		new[]
		{
			new PaintInfo(SkyBlue_SP, 4, "SkyBlue", "Blue", "None", 0x6fcaff, 0x0064f0, null, false, null),
			new PaintInfo(SilverWhite, 4, "SilverWhite", "Blue", "None", 0xffffff, 0x666666, 242, true, 71), 
			new PaintInfo(CreamyYellow, 4, "CreamyYellow", "Blue", "None", 0xfff38d, 0xada260, 243, true, 72), 
			new PaintInfo(SilverGray_SP, 4, "SilverGray", "Blue", "None", 0xc7cad3, 0x53555e, 243, true, 72), 
			new PaintInfo(BlueGreen, 4, "BlueGreen", "Blue", "None", 0x00c29b,0x0055c8, 243, true, 72), 
			new PaintInfo(BeeYellow_SP, 4, "BeeYellow", "Blue", "None", 0xffd500, 0xff8600, 244, true, 73),
			new PaintInfo(RacingGreen, 4, "RacingGreen", "Blue", "None", 0x4a9080, 0x005344, 244, true, 73), 
			new PaintInfo(Black_SP, 4, "Black", "Blue", "None", 0x323232, 0x000000, 244, true, 73),
		},
		new[]
		{
			new PaintInfo(Red_DTSO, 5, "Red", "Black", "None", 0xff0000, 0xb40000, null, false, null),
			new PaintInfo(BeeYellow_DTSO, 5, "BeeYellow", "Black", "None", 0xffd500, 0xff8600, 242, true, 71), 
			new PaintInfo(SilverGray_DTSO, 5, "SilverGray", "Black", "None", 0xc7cad3, 0x53555e, 243, true, 72), 
			new PaintInfo(IronGray_DTSO, 5, "IronGray", "Black", "V04_RedMap3", 0x5f647b, 0x343747, 244, true, 73), 
			new PaintInfo(DarkRed_DTSO, 5, "DarkRed", "Black", "V04_WhiteMap1", 0x96404c, 0x320201, 244, true, 73), 
			new PaintInfo(Black_DTSO, 5, "Black", "Black", "V04_RedMap2", 0x323232, 0x000000, 244, true, 73), 
		},
		new[]
		{
			new PaintInfo(Yellow_FB, 6, "Yellow", "Black", "None", 0xffff00, 0xffb400, null, false, null),
			new PaintInfo(White_FB, 6, "White", "Black", "V02_BlackMap1", 0xffffff, 0xcccccc, 242, true, 71), 
			new PaintInfo(BrownOrange_FB, 6, "BrownOrange", "Black", "None", 0xff9900, 0x993300,  242, true, 71), 
			new PaintInfo(Purple, 6, "Purple", "Black", "None", 0xd940ff, 0x7202d2, 243, true, 72), 
			new PaintInfo(IronGray_FB, 6, "IronGray", "Black", "None", 0x5f647b, 0x343747, 244, true, 73), 
			new PaintInfo(BlueGreen_FB, 6, "BlueGreen", "Black", "None", 0x00c29b,0x0055c8, 244, true, 73),
			new PaintInfo(FluorGreen, 6, "FluorGreen", "Black", "V02_BlackMap1", 0xa8ff00, 0x28cf00, 244, true, 73),
			new PaintInfo(Black_FB, 6, "Black", "Black", "None", 0x323232, 0x000000, 244, true, 73), 
			new PaintInfo(Black2_FB, 6, "Black", "Black", "V02_WhiteMap2", 0x323232, 0x000000, 244, true, 73), 
		},
		new[]
		{
			new PaintInfo(KhaKi_PT, 7, "KhaKi", "Brown", "None", 0xf7e0c6, 0x746446, null, false, null),
			new PaintInfo(SilverGray_PT, 7, "SilverGray", "Brown", "V11_WhiteMap1", 0xc7cad3, 0x53555e, 244, true, 73), 
			new PaintInfo(BrownOrange_PT, 7, "BrownOrange", "Brown", "None", 0xff9900, 0x993300, 244, true, 73), 
			new PaintInfo(Black_PT, 7, "Black", "Brown", "None", 0x323232, 0x000000, 244, true, 73)
		},
		new[]
		{
			new PaintInfo(SilverWhite_DPA, 8, "SilverWhite", "Black", "V07_BlueMap1", 0xffffff, 0x666666, null, false, null),
			new PaintInfo(SapphireBlue_DPA, 8, "SapphireBlue", "Black", "V07_WhiteMap1", 0x1400be, 0x00012c, 242, true, 71), 
			new PaintInfo(DarkRed_DPA, 8, "DarkRed", "Black", "V07_WhiteMap1", 0x96404c, 0x320201, 243, true, 72), 
			new PaintInfo(SkyBlue_DPA, 8, "SkyBlue", "Black", "V07_WhiteMap1", 0x6fcaff, 0x0064f0, 243, true, 72), 
			new PaintInfo(SilverGray_DPA, 8, "SilverGray", "Black", "V07_BlackMap1", 0xc7cad3, 0x53555e, 244, true, 73), 
			new PaintInfo(Black_DPA, 8, "Black", "Black", "V07_RedMap1", 0x323232,0x000000, 244, true, 73)
		},
		new[]
		{
			new PaintInfo(White_BR, 9, "White", "Black", "V12_BlackMap1", 0xffffff, 0xcccccc, null, false, null),
			new PaintInfo(Red_BR, 9, "Red", "Black", "V12_BlackMap1", 0xff0000, 0xb40000, 244, true, 73), 
			new PaintInfo(Green_BR, 9, "Green", "Black", "V12_BlackMap1", 0x47bc00, 0x007700, 244, true, 73), 
			new PaintInfo(IronGray_BR, 9, "IronGray", "Black", "V12_BlackMap1", 0x5f647b, 0x343747, 244, true, 73)
		},
		new[]
		{
			new PaintInfo(Black_SLY, 10, "Black", "Blue",  "V03_RedMap2", 0x323232, 0x000000, null, false, null), 
			new PaintInfo(Black2_SLY, 10, "Black", "Blue",  "V03_RedMap1", 0x323232,  0x000000, 242, true, 71), 
			new PaintInfo(Yellow_SLY, 10, "Yellow", "Brown", "V03_BlackMap2", 0xffff00,  0xffb400, 243, true, 72), 
			new PaintInfo(BlackBlue_SLY, 10, "BlackBlue", "Blue", "V03_BlueMap2", 0x001fd8, 0x000000, 244, true, 73), 
			new PaintInfo(White_SLY, 10, "White", "Blue",  "V03_BlueMap2", 0xffffff, 0xcccccc, 244, true, 73), 
			new PaintInfo(IronGray_SLY, 10, "IronGray", "Blue",  "V03_WhiteMap1", 0x5f647b, 0x343747,  244, true, 73)
		},
		new[]
		{
			new PaintInfo(Red_JG, 11, "Red", "Black", "V08_BlackMap1", 0xff0000, 0xb40000, null, false, null),
			new PaintInfo(Yellow_JG, 11, "Yellow", "Black", "V08_BlackMap1", 0xffff00, 0xffb400,  242, true, 71), 
			new PaintInfo(SilverGray_JG, 11, "SilverGray", "Black", "V08_BlueMap2", 0xc7cad3, 0x53555e, 243, true, 72), 
			new PaintInfo(White_JG, 11, "White", "Black", "V08_RedMap2",  0xffffff, 0xcccccc,  243, true, 72), 
			new PaintInfo(BlueGreen_JG, 11, "BlueGreen", "Blue", "V08_WhiteMap2", 0x00c29b,0x0055c8, 244, true, 73), 
			new PaintInfo(BrownOrange_JG, 11, "BrownOrange", "Brown", "V08_BlackMap2", 0xff9900, 0x993300,  244, true, 73), 
			new PaintInfo(IronGray_JG, 11, "IronGray", "Blue", "V08_WhiteMap2", 0x5f647b, 0x343747,  244, true, 73), 
			new PaintInfo(Black_JG, 11, "Black", "Blue", "V08_RedMap2", 0x323232, 0x000000, 244, true, 73)
		}
	};
}
