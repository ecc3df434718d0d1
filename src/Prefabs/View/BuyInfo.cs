/*
 * Holds one purchase offer as plain fields and exposes them under many property names. The
 * constructor stores the values and turns each omitted optional number into -1, and the GET-SET
 * properties read and write those same fields. ItemName and ItemType derive a display value from
 * the type string and item id on first read and cache it. Later writes to Type or ItemId do not
 * refresh a value already cached.
 */
using UnityEngine;

public class BuyInfo {
	
	private int _id;
	private string _theme;
	private string _name;
	private int _price;
	private string _type;
	private int _itemId;
	
	private int _quantity;
	private int _rawItemType;
	
	private string _nameStr;
	/// <summary>
	/// -1 means "not yet derived"; ItemType fills it on first read.
	/// </summary>
	private int _itemType = -1;
	
	/// <summary>
	/// Example: new BuyInfo(3, t, n, 6, "coin") leaves ItemId, ItemCount and RawItemType at -1.
	/// </summary>
	public BuyInfo(int id, string theme, string name, int price, string type, int? itemId = null, int? quantity = null, int? itemType = null){
		this._id = id;
		this._theme = theme;
		this._name = name;
		this._price = price;
		this._type = type;
		this._itemId = null == itemId ? -1 : (int)itemId;
		this._quantity = null == quantity ? -1 : (int)quantity;
		this._rawItemType = null == itemType ? -1 : (int)itemType;
	}
	
	public string ItemName{
		// Type must be non-null here, since each branch calls Equals on it. A type matching none
		// of the listed enum names, or a car id with no CarInfo, leaves the cache empty, so the
		// lookup repeats on every read and null is returned.
		get{
			if(string.IsNullOrEmpty(_nameStr)){
				if(_type.Equals(GameData.ItemTypeEnum.coin.ToString())){
					_nameStr = i18n.GetString(5);
				}else if(_type.Equals(GameData.ItemTypeEnum.diamond.ToString())){
					_nameStr = i18n.GetString(6);
				}else if(_type.Equals(GameData.ItemTypeEnum.gas.ToString())){
					_nameStr = i18n.GetString(7);
				}else if(_type.Equals(GameData.ItemTypeEnum.n2o.ToString())){
					_nameStr = i18n.GetString(8);
				}else if(_type.Equals(GameData.ItemTypeEnum.dash.ToString())){
					_nameStr = i18n.GetString(9);
				}else if(_type.Equals(GameData.ItemTypeEnum.magnet.ToString())){
					_nameStr = i18n.GetString(10);
				}else if(_type.Equals(GameData.ItemTypeEnum.car.ToString())){
					CarInfo curCarInfo = CarInfoModel.GetCarInfo(_itemId);
					if(null != curCarInfo){
						_nameStr = i18n.GetString(curCarInfo.name);
					}
				}
			}
			
			return _nameStr;
		}
	}
	
	public int ItemType{
		get{
			// A car always maps to 1; any other type uses the item id, so a "coin" offer with
			// ItemId 2 yields 2. When ItemId is -1 the result stays -1 and this check runs again
			// on each read.
			if(_itemType < 0){
				if(_type.Equals(GameData.ItemTypeEnum.car.ToString())){
					_itemType = 1;
				}else{
					_itemType = _itemId;
				}
			}
			
			return _itemType;
		}
	}
	
	#region GET-SET
	public int AssId{
		get{ return _id; }
		set{ _id = value; }
	}
	
	public string Theme{
		get{ return _theme; }
		set{ _theme = value; }
	}
	
	public string Name{
		get{ return _name; }
		set{ _name = value; }
	}
	
	public int Price{
		get{ return _price; }
		set{ _price = value; }
	}
	
	public string Type{
		get{ return _type; }
		set{ _type = value; }
	}
	
	public int ItemId{
		get{ return _itemId; }
		set{ _itemId = value; }
	}
	
	public int ItemCount{
		get{ return _quantity; }
		set{ _quantity = value; }
	}
	
	public int RawItemType{
		get{ return _rawItemType; }
		set{ _rawItemType = value; }
	}
	#endregion
	
	//购买信息ID
	public int id{ get{ return _id; } }
	public int buyId{ get{ return _id; } }
	//名称键(统计用)
	public string buyName{ get{ return _theme; } }
	//货币类型: RMB, DIA, COI
	public string CurrencyName{ get{ return _name; } }
	public string currency{ get{ return _name; } }
	public string currencyType{ get{ return _name; } }
	public string costType{ get{ return _name; } }
	public string priceType{ get{ return _name; } }
	public string type{ get{ return _name; } }
	public string BuyType{ get{ return _name; } }
	//价格
	public int currencyValue{ get{ return _price; } }
	public int price{ get{ return _price; } }
	public int Value{ get{ return _price; } }
	public int buyCount{ get{ return _price; } }
	public int num{ get{ return _price; } }
	public int amountValue{ get{ return _price; } }
	public int priceValueShow{ get{ return _price; } }
	//物品类型及数量
	public string ItemTypeName{ get{ return _type; } }
	/// <summary>
	/// All these read-only aliases return the item id field, so assigning ItemId changes every one
	/// of them.
	/// </summary>
	public int itemValue{ get{ return _itemId; } }
	public int Amount{ get{ return _itemId; } }
	public int Gold{ get{ return _itemId; } }
	public int count{ get{ return _itemId; } }
	public int NumValue{ get{ return _itemId; } }
	//确认提示文字ID, 小于0时不提示
	public int TipType{ get{ return _rawItemType; } }
}
