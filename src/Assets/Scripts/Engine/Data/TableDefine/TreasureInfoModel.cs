/*
 * A static chest table that maps a chest name to its possible items, each given by item name,
 * amount and percent chance. GetTreasureArray hands out the stored array itself, not a copy, so
 * every caller shares the same TreasureInfo objects. A null or unknown name gives a new empty
 * array.
 */
using System.Collections.Generic;
using UnityEngine;

// 宝箱表：AwardInfoData按名称引用（T_x 奖章宝箱，T_D_x 紫色宝箱，T_SP_x 特殊关卡宝箱）
public class TreasureInfoModel{

	/// <summary>
	/// The chances in every row add up to 100; for example, T_1 is 50+20+15+15 and T_D_1 is
	/// 40+30+30.
	/// </summary>
	private static readonly Dictionary<string, TreasureInfo[]> dataMap = new Dictionary<string, TreasureInfo[]> {
		{ "T_1",		new TreasureInfo[] { Item("coin",500,50), Item("n2o",1,20), Item("dash",1,15), Item("magnet",1,15) } },
		{ "T_2",		new TreasureInfo[] { Item("coin",1000,50), Item("n2o",2,20), Item("dash",2,15), Item("magnet",2,15) } },
		{ "T_3",		new TreasureInfo[] { Item("coin",1500,50), Item("n2o",3,20), Item("dash",3,15), Item("magnet",3,15) } },
		{ "T_4",		new TreasureInfo[] { Item("coin",2000,50), Item("n2o",4,20), Item("dash",4,15), Item("magnet",4,15) } },
		{ "T_5",		new TreasureInfo[] { Item("coin",2500,50), Item("n2o",5,20), Item("dash",5,15), Item("magnet",5,15) } },
		{ "T_1_N2O",	new TreasureInfo[] { Item("n2o",1,100) } },
		{ "T_1_DASH",	new TreasureInfo[] { Item("dash",1,100) } },
		{ "T_1_MAGNET",	new TreasureInfo[] { Item("magnet",1,100) } },
		{ "T_1_DIAMOND",new TreasureInfo[] { Item("diamond",1,100) } },
		{ "T_1_COIN",	new TreasureInfo[] { Item("coin",500,100) } },
		{ "T_SP_1",		new TreasureInfo[] { Item("diamond",1,50), Item("coin",1000,50) } },
		{ "T_SP_2",		new TreasureInfo[] { Item("diamond",2,50), Item("coin",2000,50) } },
		{ "T_D_CAR1",	new TreasureInfo[] { Item("car",4,100) } },
		{ "T_D_1",		new TreasureInfo[] { Item("diamond",2,40), Item("coin",2000,30), Item("n2o",3,30) } },
		{ "T_D_2",		new TreasureInfo[] { Item("diamond",4,40), Item("coin",4000,30), Item("n2o",4,30) } },
		{ "T_D_3",		new TreasureInfo[] { Item("diamond",6,40), Item("coin",6000,30), Item("n2o",5,30) } },
		{ "T_D_4",		new TreasureInfo[] { Item("diamond",8,40), Item("coin",8000,30), Item("n2o",6,30) } },
		{ "T_D_5",		new TreasureInfo[] { Item("diamond",10,40), Item("coin",10000,30), Item("n2o",8,30) } },
	};

	private static TreasureInfo Item( string itemName,int itemValue,int stageProb ){
		return new TreasureInfo( itemName,itemValue,stageProb );
	}

	public static TreasureInfo[] GetTreasureArray( string name ){
		TreasureInfo[] treasureArray;
		// The null check comes first because Dictionary.TryGetValue throws on a null key.
		if( name != null && dataMap.TryGetValue( name,out treasureArray ) ){
			return treasureArray;
		}
		// A fresh empty array is returned on each miss, so callers can loop over it without a null
		// check.
		return new TreasureInfo[0];
	}
}
