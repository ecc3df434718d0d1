/*
 * Defines the fixed reward table that daily sign-in reads, with one entry per day slot, and names
 * the zero-based slots 0 to 6.
 */
namespace GameDataInfo
{
	public class DailyInfoData
	{
		public const int DAY_1 = 0;
		public const int DAY_2 = 1;
		public const int DAY_3 = 2;
		public const int DAY_4 = 3;
		public const int DAY_5 = 4;
		public const int DAY_6 = 5;
		public const int DAY_7 = 6;
		/// <summary>
		/// Equals the length of Infos. The sign-in code wraps its day counter at the same value,
		/// using a literal 7.
		/// </summary>
		public const int DAY_COUNT = 7;

		/// <summary>
		/// The entry order is the day order. SignInController indexes this array by the saved slot,
		/// so slot 0 grants 2000 coin and slot 6 grants 10 diamond. A Key that matches none of the
		/// item names grants nothing.
		/// </summary>
		public static readonly DailyInfo[] Infos = new DailyInfo[]
		{
			new DailyInfo(0, GameData.ItemTypeEnum.coin.ToString(), "item_coin", 5, 2000), 
			new DailyInfo(1, GameData.ItemTypeEnum.magnet.ToString(), "item_magnet", 10, 5), 
			new DailyInfo(2, GameData.ItemTypeEnum.coin.ToString(), "item_coin", 5, 5000), 
			new DailyInfo(3, GameData.ItemTypeEnum.n2o.ToString(), "item_n2o", 8, 5), 
			new DailyInfo(4, GameData.ItemTypeEnum.coin.ToString(), "item_coin", 5, 10000), 
			new DailyInfo(5, GameData.ItemTypeEnum.dash.ToString(), "item_dash", 9, 5), 
			new DailyInfo(6, GameData.ItemTypeEnum.diamond.ToString(), "item_diamond", 6, 10)
		};
	}
}
