/*
 * Static helpers over EquipInfoData: a fixed total, a lookup by index, and a check that reads the
 * player's item counts from GameSettings to see whether any listed equipment has run out.
 */
using System;

namespace GameDataInfo
{
	public class EquipInfoModel
	{
		public EquipInfoModel ()
		{
		}

		public static int GetTotalCount ()
		{
			// Returns the literal 3, which matches EquipInfoData.COUNT only while the table holds
			// three entries.
			return 3;
		}

		public static EquipInfo GetInfo (int index)
		{
			// An index outside 0 to 2 throws IndexOutOfRangeException.
			return EquipInfoData.Infos [index];
		}

		/// <summary>
		/// Returns true at the first entry whose matching GameSettings count is zero or below. A
		/// key that matches none of the five names leaves count at 0, so that entry also counts as
		/// lacking.
		/// </summary>
		public static bool IsAnyEquipLack ()
		{
			foreach (EquipInfo eItem in EquipInfoData.Infos)
			{
				string nameItemGet = eItem.PoolKey;
				int count = 0;
				if (nameItemGet.Equals (GameData.ItemTypeEnum.coin.ToString ()))
				{
					count = GameSettings._countCoin;
				}
				else if (nameItemGet.Equals (GameData.ItemTypeEnum.magnet.ToString ()))
				{
					count = GameSettings._countMagnet;
				}
				else if (nameItemGet.Equals (GameData.ItemTypeEnum.diamond.ToString ()))
				{
					count = GameSettings._countDiamond;
				}
				else if (nameItemGet.Equals (GameData.ItemTypeEnum.n2o.ToString ()))
				{
					count = GameSettings._countN2O;
				}
				else if (nameItemGet.Equals (GameData.ItemTypeEnum.dash.ToString ()))
				{
					count = GameSettings._countDash;
				}
				if (count <= 0)
				{
					return true;
				}
			}
			return false;
		}
	}
}
