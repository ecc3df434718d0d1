/*
 * Answers shop lookups over ShopInfoData. GetShopInfoArray returns a type's group and caches it,
 * and the index, suited-entry and discount helpers build on that. GetShopInfo(int) instead scans
 * the whole table by id. Cached arrays are the same instances ShopInfoData holds, so entries are
 * shared, not copied.
 */
using System.Collections.Generic;
using UnityEngine;

public class ShopInfoModel
{
    /// <summary>
    /// Cache keyed by type name. Once a key is added it keeps its array for the rest of the run,
    /// including an empty array for an unknown name.
    /// </summary>
    private static Dictionary<string, ShopInfo[]> jsonInfoArray = new Dictionary<string, ShopInfo[]>();

    public static ShopInfo[] GetShopInfoArray(string key)
    {
        if (jsonInfoArray.ContainsKey(key)) { }
        else
        {
            ShopInfo[] value = new ShopInfo[] { };
            for (int i = 0; i < ShopInfoData.SHOP_INFO_ARRAYS.Length; i++)
            {
                // A group is matched by its first entry only, so every group must be non-empty and
                // hold a single type.
                if (key.Equals(ShopInfoData.SHOP_INFO_ARRAYS[i][0].Type))
                {
                    value = ShopInfoData.SHOP_INFO_ARRAYS[i];
                    break;
                }
            }

            jsonInfoArray.Add(key, value);
        }
        return jsonInfoArray[key];
    }

    /// <summary>
    /// Returns the position of the entry within its type group, matched by IdOfShop, or -1 when no
    /// entry matches.
    /// </summary>
    public static int GetShopInfoIndex(ShopInfo aShopInfo)
    {
        ShopInfo[] array = GetShopInfoArray(aShopInfo.Type);
        for (int i = 0; i < array.Length; i++)
        {
            if (aShopInfo.IdOfShop == array[i].IdOfShop)
            {
                return i;
            }
        }

        return - 1;
    }

        /// <summary>
        /// 获得对比法币折扣
        /// </summary>
    public static int[] GetDiscount(ShopInfo aShopInfo)
    {
        ShopInfo[] array = GetShopInfoArray(aShopInfo.Type);
        ShopInfo anOriginShopInfo = array[0];

        BuyInfo aBaseBuyInfo = anOriginShopInfo.BuyInfo;
        BuyInfo aBuyInfo = aShopInfo.BuyInfo;
        if (aBuyInfo.BuyType.Equals(aBaseBuyInfo.BuyType) && aBuyInfo.Type.Equals(aBaseBuyInfo.Type))
        {
            if (aBuyInfo.Type.Equals(GameData.ItemTypeEnum.car.ToString()))
            {
                return new int[] { 8, 0 };

            }

            int details;
            if (aBuyInfo.Type.Equals(GameData.ItemTypeEnum.coin.ToString()))
            {
                details = aBuyInfo.Value * 10 * 1000;
            }
            else if (aBuyInfo.Type.Equals(GameData.ItemTypeEnum.diamond.ToString()))
            {
                details = aBuyInfo.Value * 10;
            }
            else
            {
                details = (int)((float)aBuyInfo.Value / (float)aBaseBuyInfo.Value * aBaseBuyInfo.Gold);
            }

            int rmbMoney = aBuyInfo.Gold;
            return new int[] { Mathf.RoundToInt((float)details / (float)rmbMoney * 10), rmbMoney - details };
        }
        else if (aShopInfo.Type.Equals(ShopInfo.TypeEnum.item.ToString()))
		{
            // The item at index 3, when its BuyInfo differs from the base entry's, is compared
            // with the sum of the first three items' Values. Values 1, 1 and 1 with a pack Value
            // of 2 give round(2 / 3 × 10) = 7 and a saving of 0.
            if (GetShopInfoIndex(aShopInfo) == 3)
            {
                int details = array[0].BuyInfo.Value + array[1].BuyInfo.Value + array[2].BuyInfo.Value;
                int rmbMoney = aBuyInfo.Value;
                return new int[] { Mathf.RoundToInt((float)rmbMoney / (float)details * 10), 0 };
            }
        }

        // Any other case reports no discount and no saving.
        return new int[] { 10, 0 };
    }

    /// <summary>
    /// Returns the first entry, in group order, whose BuyInfo.Amount reaches count. When none does,
    /// diamond and exchange fall back to their last entry and other types return null; a count of 0
    /// or less also returns null.
    /// </summary>
    public static ShopInfo GetSuitedShopInfo(string type, int count)
    {
        if (count <= 0)
            return null;
        
        ShopInfo[] shopInfos = GetShopInfoArray(type);

        foreach (ShopInfo aInfo in shopInfos)
        {
            if (aInfo.BuyInfo.Amount >= count)
                return aInfo;
        }

        if (type.Equals(ShopInfo.TypeEnum.diamond.ToString()))
        {
            return shopInfos[shopInfos.Length - 1];
        }
        else if (type.Equals(ShopInfo.TypeEnum.exchange.ToString()))
        {
            return shopInfos[shopInfos.Length - 1];
        }

        return null;
    }

    /// <summary>
    /// Skips the cache and scans every group by id, returning null when no entry matches.
    /// </summary>
    public static ShopInfo GetShopInfo(int idOfShop)
    {
        for (int outer = 0; outer < ShopInfoData.SHOP_INFO_ARRAYS.Length; outer++)
        {
            for (int inner = 0; inner < ShopInfoData.SHOP_INFO_ARRAYS[outer].Length; inner++)
            {
                ShopInfo aInfo = ShopInfoData.SHOP_INFO_ARRAYS[outer][inner];
                if (aInfo.IdOfShop == idOfShop)
                {
                    return aInfo;
                }
            }
        }

        return null;
    }

    public static ShopInfo GetShopInfo(string type, int index)
    {
        ShopInfo[] array = GetShopInfoArray(type);
        // An out-of-range index throws IndexOutOfRangeException; an unknown type gives an empty
        // array, so any index throws.
        return array[index];
    }
}
