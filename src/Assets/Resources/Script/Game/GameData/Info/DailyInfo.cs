/*
 * Holds one daily sign-in reward: an icon resource number, an item key that the sign-in code
 * compares with ItemTypeEnum names, a name string, a name resource number and the amount granted.
 * The constructor sets all five values, and each one has a plain get/set property.
 */
namespace GameDataInfo
{
	public class DailyInfo
	{
		private int _iconResId;
		private string _key;
		private string _name;
		private int _nameResId;
		private int _num;

		public DailyInfo(int iconResId, string key, string name, int nameResId, int num)
		{
			this._iconResId = iconResId;
			this._key = key;
			this._name = name;
			this._nameResId = nameResId;
			this._num = num;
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

		public string Key
		{
			get
			{
				return _key;
			}
			set
			{
				_key = value;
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

		public int Num
		{
			get
			{
				return _num;
			}
			set
			{
				_num = value;
			}
		}
	}
}
