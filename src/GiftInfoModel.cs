/*
 * Answers questions about gifts by reading the fixed GiftInfoData.GIFT_INFOS table, where a gift's
 * id is its array index. Beyond lookups, it uses a gift's type name to decide whether closing its
 * popup needs confirmation and which label it shows. It also combines the level, the car state and
 * whether the gift was already got to decide whether a level offers its gift.
 */
using UnityEngine;
using System.Collections.Generic;

public class GiftInfoModel
{
    public GiftInfoModel()
    {
    }

    public static GiftInfo GetGiftInfoById(int giftId)
    {
        // There is no bounds check, so giftId must be 0 to 21 or the array access throws.
        return GiftInfoData.GIFT_INFOS[giftId];
    }

    public static GiftInfo GetGiftInfoByCarId(int carId)
    {
        // Scans in array order and returns the first entry that ContainsItem matches for testcar
        // and the car id, or null if none does.
        foreach (GiftInfo giftInfo in GiftInfoData.GIFT_INFOS)
        {
            if (giftInfo.ContainsItem(GiftInfo.TypeEnum.testcar.ToString(), GameData.ItemTypeEnum.car.ToString(), carId))
            {
                return giftInfo;
            }
        }
        return null;
    }

    public static GiftInfo GetFirstPayGiftInfo()
    {
        return GiftInfoData.GIFT_INFOS[GiftInfoData.FIRSTPAY];
    }

    public static GiftInfo GetSuperGiftInfo()
    {
        return GiftInfoData.GIFT_INFOS[GiftInfoData.FIVE_DOLLAR_GIFT];
    }

    public static bool NeedConfirmBeforeClose(int giftId)
    {
        GiftInfo giftInfo = GetGiftInfoById(giftId);
        if (giftInfo.giftName.Equals(GiftInfo.TypeEnum.firstpay.ToString()) ||
            giftInfo.giftName.Equals(GiftInfo.TypeEnum.itempack.ToString()) ||
            giftInfo.giftName.Equals(GiftInfo.TypeEnum.superpack.ToString()))
        {
            return false;
        }

        return true;
    }

    public static string GetLabelText(GiftInfo giftInfo)
    {
        // This is the same condition that makes GiftController buy shop entry 1 instead of the
        // gift itself.
        if (giftInfo.giftName.Equals(GiftInfo.TypeEnum.firstpay.ToString()) && GameSettings.dia == -1)
        {
            return i18n.GetString(128);
        }
        return i18n.GetString(127);
    }

    public static bool NeedShowGift(LevelInfo levelInfo, bool needBeginOrAdvacneGift)
    {
        // The checks run in order: no gift id, a gift whose car item maps to a car with validate
        // false, and an already got gift each give false. Otherwise, the flag narrows the answer
        // to beginner and advanced gifts.
        if (!levelInfo.giftId.HasValue)
        {
            return false;
        }

        GiftInfo giftInfo = GetGiftInfoById((int)levelInfo.giftId);

        GiftItemInfo giftItemInfo = giftInfo.GetItemByType(giftInfo.giftName, GameData.ItemTypeEnum.car.ToString());
        if (giftItemInfo != null)
        {
            List<CarInfo> carInfoList = CarInfoModel.GetCarInfoListByItemId(giftItemInfo.itemId);
            if (carInfoList.Count > 0 && !carInfoList[0].validate)
            {
                return false;
            }
        }

        if (!giftInfo.isItemGot)
        {
            if (needBeginOrAdvacneGift)
            {
                if (giftInfo.giftName.Equals(GiftInfo.TypeEnum.beginner.ToString()) ||
                    giftInfo.giftName.Equals(GiftInfo.TypeEnum.advanced.ToString()))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        return false;
    }
}
