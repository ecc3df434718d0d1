/*
 * One possible chest item: its name, amount and chance, set at construction and read-only
 * afterwards.
 */
using UnityEngine;

// 宝箱内容：宝箱中的一项物品及其开出概率
public class TreasureInfo{

	private string _itemName;
	private int _itemValue;
	private int _stageProb;

	public TreasureInfo( string itemName,int itemValue,int stageProb )
	{
		this._itemName = itemName;
		this._itemValue = itemValue;
		this._stageProb = stageProb;
	}

	public string itemName {
		get {
			return _itemName;
		}
	}

	public int itemValue {
		get {
			return _itemValue;
		}
	}

	// 开出概率（百分比），同一宝箱之和为100
	public int stageProb {
		get {
			return _stageProb;
		}
	}
}
