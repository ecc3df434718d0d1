/*
 * Lists the three equipment entries (n2o, dash and magnet) in the order that the INDEX constants
 * name, with COUNT matching the array length.
 */
namespace GameDataInfo
{
	public class EquipInfoData
	{
		public const int INDEX_N2O = 0;
		public const int INDEX_DASH = 1;
		public const int INDEX_MAGNET = 2;
		public const int COUNT = 3;
		public static readonly EquipInfo[] Infos = new EquipInfo[]
		{
			new EquipInfo(0, GameData.ItemTypeEnum.n2o.ToString(), "item_n2o", 8, 254, 16), 
			new EquipInfo(1, GameData.ItemTypeEnum.dash.ToString(), "item_dash", 9, 255, 17),
			new EquipInfo(2, GameData.ItemTypeEnum.magnet.ToString(), "item_magnet", 10, 256, 18)
		};
		/// <summary>
		/// Returns the same array instance as Infos, so an edit made through either one is seen by
		/// both.
		/// </summary>
		public static EquipInfo[] dataMap { get { return Infos; } }
	}
}
