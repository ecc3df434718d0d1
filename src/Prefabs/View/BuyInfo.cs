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
	private int _itemType = -1;
	
	public BuyInfo(int id, string theme, string name, int price, string type, int? itemId, int? quantity, int? itemType){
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
}
