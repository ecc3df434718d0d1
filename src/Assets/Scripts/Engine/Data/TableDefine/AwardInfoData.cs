/*
 * Defines the stage reward table as one static array of 61 entries. Their IDs run 0 to 60 in
 * order, so each entry's array index equals its ID. Each row passes the placement base, coin
 * amount, two treasure-list keys and experience amount to the AwardInfo constructor.
 */
using UnityEngine;

/// <summary>
/// The array is built when the class is first touched. At that moment every row resolves its two
/// treasure keys through TreasureInfoModel.GetTreasureArray, so that lookup must already work when
/// this class is first used.
/// </summary>
public class AwardInfoData{

	/// <summary>
	/// In every row the coin amount is half the placement base and the experience is a fifth of it,
	/// for example 500, 250 and 100. Rows 8, 17, 22, 23, 32, 37, 38, 47, 52, 53 and 59 have double
	/// the base of the rows around them, with coins and experience doubled to match.
	/// </summary>
	public static readonly AwardInfo[] awardInfoList = new AwardInfo[] {
		new AwardInfo(0	,500,250,"T_1"	,"T_D_CAR1"	,100),
		new AwardInfo(1	,500,250,"T_1_N2O",	"T_D_1"		,100),
		new AwardInfo(2	,500,250,"T_1_DASH"	,"T_D_1"	,100),
		new AwardInfo(3	,500,250,"T_1_MAGNET"	,"T_D_1",100),
		new AwardInfo(4	,500,250,"T_1_DIAMOND"	,"T_D_1",100),
		new AwardInfo(5	,500,250,"T_1_COIN"		,"T_D_1",100),
		new AwardInfo(6	,500,250,"T_1"			,"T_D_1",100),
		new AwardInfo(7	,500,250,"T_1"			,"T_D_1",100),
		new AwardInfo(8	,1000,500,"T_2"			,"T_D_2",200),
		new AwardInfo(9	,500,250,"T_SP_1"		,"T_D_1",100),

		new AwardInfo(10,750,375,"T_2"			,"T_D_2",	150),
		new AwardInfo(11,750,375,"T_2"			,"T_D_2",	150),
		new AwardInfo(12,750,375,"T_2"			,"T_D_2",	150),
		new AwardInfo(13,750,375,"T_2"			,"T_D_2",	150),
		new AwardInfo(14,750,375,"T_2"			,"T_D_2",	150),
		new AwardInfo(15,750,375,"T_2"			,"T_D_2",	150),
		new AwardInfo(16,750,375,"T_2"			,"T_D_2",	150),
		new AwardInfo(17,1500,750,"T_3"			,"T_D_2",	300),
		new AwardInfo(18,750,375,"T_SP_1"		,"T_D_2",	150),

		new AwardInfo(19,1000,500,"T_2"			,"T_D_2",200),
		new AwardInfo(20,1000,500,"T_2"			,"T_D_2",200),
		new AwardInfo(21,1000,500,"T_2"			,"T_D_2",200),
		new AwardInfo(22,2000,1000,"T_3"		,"T_D_2",400),
		new AwardInfo(23,2000,1000,"T_3"		,"T_D_2",400),
		new AwardInfo(24,1000,500,"T_SP_1"		,"T_D_2",	200),

		new AwardInfo(25,1250,625,"T_3"		,"T_D_3",	250),
		new AwardInfo(26,1250,625,"T_3"		    ,"T_D_3",	250),
		new AwardInfo(27,1250,625,"T_3"			,"T_D_3",	250),
		new AwardInfo(28,1250,625,"T_3"			,"T_D_3",	250),
		new AwardInfo(29,1250,625,"T_3"			,"T_D_3",	250),
		new AwardInfo(30,1250,625,"T_3"			,"T_D_3",	250),
		new AwardInfo(31,1250,625,"T_3"			,"T_D_3",	250),
		new AwardInfo(32,2500,1250,"T_4"		,"T_D_3",	500),
		new AwardInfo(33,1250,625,"T_SP_1"		,"T_D_3",	250),

		new AwardInfo(34,1500,750,"T_3"			,"T_D_3",	300),
		new AwardInfo(35,1500,750,"T_3"			,"T_D_3",300),
		new AwardInfo(36,1500,750,"T_3"			,"T_D_3",300),
		new AwardInfo(37,3000,1500,"T_4"		,"T_D_3",	600),
		new AwardInfo(38,3000,1500,"T_4"		,"T_D_3",	600),
		new AwardInfo(39,1500,750,"T_SP_2"		,"T_D_3",	300),

		new AwardInfo(40,1750,875,"T_4"			,"T_D_4",	350),
		new AwardInfo(41,1750,875,"T_4"			,"T_D_4",	350),
		new AwardInfo(42,1750,875,"T_4"			,"T_D_4",350),
		new AwardInfo(43,1750,875,"T_4"			,"T_D_4",350),
		new AwardInfo(44,1750,875,"T_4"			,"T_D_4",350),
		new AwardInfo(45,1750,875,"T_4"			,"T_D_4",350),
		new AwardInfo(46,1750,875,"T_4"			,"T_D_4",350),
		new AwardInfo(47,3500,1750,"T_5"		,"T_D_4",	700),
		new AwardInfo(48,1750,875,"T_SP_2"		,"T_D_4",	350),

		new AwardInfo(49,2000,1000,"T_4"		,"T_D_4",400),
		new AwardInfo(50,2000,1000,"T_4"		,"T_D_4",400),
		new AwardInfo(51,2000,1000,"T_4"		,"T_D_4",400),
		new AwardInfo(52,4000,2000,"T_5"		,"T_D_4",800),
		new AwardInfo(53,4000,2000,"T_5"		,"T_D_4",800),
		new AwardInfo(54,2000,1000,"T_SP_2"		,"T_D_4",	400),

		new AwardInfo(55,2250,1125,"T_5"		,"T_D_5",450),
		new AwardInfo(56,2250,1125,"T_5"		,"T_D_5",450),
		new AwardInfo(57,2250,1125,"T_5"		,"T_D_5",450),
		new AwardInfo(58,2250,1125,"T_5"		,"T_D_5",450),
		new AwardInfo(59,4500,2250,"T_5"		,"T_D_5",900),
		new AwardInfo(60,2250,1125,"T_SP_2"		,"T_D_5",	450),
		
	};
}
