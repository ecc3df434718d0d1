/*
 * Describes one equippable item: an icon resource number, an item key, a name string, a price and
 * two text resource numbers. Each value is set by the constructor and exposed through a get/set
 * property. A set of read-only lowercase aliases reads back the same fields, so any change made
 * through a property also shows through its alias.
 */
namespace GameDataInfo
{
	public class EquipInfo
	{
		private int _iconResId;
		private string _poolKey;
		private string _name;
		private int _price;
		private int _nameResId;
		private int _descResId;

		public EquipInfo(int iconResId, string poolKey, string name, int price, int nameResId, int descResId)
		{
			this._iconResId = iconResId;
			this._poolKey = poolKey;
			this._name = name;
			this._price = price;
			this._nameResId = nameResId;
			this._descResId = descResId;
		}

		public int IconResId
		{
			get
			{
				return _iconResId;
			}
			set
			{
				_iconResId = value;
			}
		}

		public string PoolKey
		{
			get
			{
				return _poolKey;
			}
			set
			{
				_poolKey = value;
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		public int Price
		{
			get
			{
				return _price;
			}
			set
			{
				_price = value;
			}
		}

		public int NameResId
		{
			get
			{
				return _nameResId;
			}
			set
			{
				_nameResId = value;
			}
		}

		public int DescResId
		{
			get
			{
				return _descResId;
			}
			set
			{
				_descResId = value;
			}
		}

		/// <summary>
		/// The aliases follow the constructor fields in order: type gives PoolKey, icon gives Name,
		/// nameID gives Price and loadoutStr gives NameResId. Both vsID and buyID give DescResId.
		/// </summary>
		public string type { get { return _poolKey; } }
		public string icon { get { return _name; } }
		public int nameID { get { return _price; } }
		public int loadoutStr { get { return _nameResId; } }
		public int vsID { get { return _descResId; } }
		public int buyID { get { return _descResId; } }
	}
}
