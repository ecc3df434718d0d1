/*
 * Holds the fixed table of gift definitions that GiftInfoModel reads, plus named integer positions
 * into it. Each GiftInfo entry starts with its id, followed by a type name from GiftInfo.TypeEnum,
 * three integers, up to five pairs of an item name and an integer padded with nulls, and two
 * trailing values. GiftInfoModel fetches entries by position, scans them for test cars, and bases
 * confirmation and display decisions on each entry's type name.
 */
using UnityEngine;

public class GiftInfoData
{
    /// <summary>
    /// These are named positions into GIFT_INFOS; GiftInfoModel.GetFirstPayGiftInfo reads FIRSTPAY,
    /// index 1, whose entry is named firstpay.
    /// </summary>
    public const int ITEMPACK = 0;
    public const int FIRSTPAY = 1;
    public const int BEGINNER = 2;
    public const int ADVANCED = 3;
    public const int N2O = 4;
    public const int DASH = 5;
    public const int MAGNET = 6;
    public const int DRIFT = 7;
    public const int TESTCAR1 = 8;
    public const int TESTCAR2 = 9;
    public const int TESTCAR3 = 10;
    public const int TESTCAR4 = 11;
    public const int TESTCAR5 = 12;
    public const int TESTCAR6 = 13;
    public const int TESTCAR7 = 14;
    public const int TESTCAR8 = 15;
    public const int TESTCAR9 = 16;
    public const int TESTCAR10 = 17;
    public const int TESTCAR11 = 18;
    public const int TESTCAR12 = 19;
    public const int SUPERPACK = 20;
    /// <summary>
    /// GetSuperGiftInfo reads FIVE_DOLLAR_GIFT, index 21, which is the last entry and is named
    /// superpack.
    /// </summary>
    public const int FIVE_DOLLAR_GIFT = 21;
    public const int TEN_DOLLAR_GIFT = 22;

    /// <summary>
    /// Each entry's id equals its position, 0 to 21, and GetGiftInfoById returns GIFT_INFOS[giftId]
    /// directly, so inserting or moving an entry changes which gift every stored id refers to.
    /// GetGiftInfoByCarId takes the first match in this order; the entries named testcar, ids 10 to
    /// 20, carry car values 2, 4, 8 and so on up to 2048, all different. Only ids 0, 1, 2 and 21,
    /// named itempack, firstpay, firstpay and superpack, close without a confirmation dialog.
    /// </summary>
    public static readonly GiftInfo[] GIFT_INFOS = {
        new GiftInfo(0, GiftInfo.TypeEnum.itempack.ToString(), 61, 83, 105, GiftInfo.TypeEnum.n2o.ToString(), 10, GiftInfo.TypeEnum.dash.ToString(), 10, GiftInfo.TypeEnum.magnet.ToString(), 10, null, null, null, null, 19, 40),
        new GiftInfo(1, GiftInfo.TypeEnum.firstpay.ToString(), 62, 84, 106, GiftInfo.TypeEnum.n2o.ToString(), 10, GameData.ItemTypeEnum.coin.ToString(), 20000, GiftInfo.TypeEnum.dash.ToString(), 5, null, null, null, null, null, 40),
        new GiftInfo(2, GiftInfo.TypeEnum.firstpay.ToString(), 63, 85, 107, GiftInfo.TypeEnum.n2o.ToString(), 10, GameData.ItemTypeEnum.coin.ToString(), 40000, GiftInfo.TypeEnum.dash.ToString(), 5, null, null, null, null, null, 60),
        new GiftInfo(3, GiftInfo.TypeEnum.beginner.ToString(), 64, 86, 108, GameData.ItemTypeEnum.coin.ToString(), 20000, GameData.ItemTypeEnum.car.ToString(), 4, GiftInfo.TypeEnum.n2o.ToString(), 10, null, null, null, null, 41, 90),
        new GiftInfo(4, GiftInfo.TypeEnum.advanced.ToString(), 65, 87, 109, GameData.ItemTypeEnum.coin.ToString(), 40000, GameData.ItemTypeEnum.car.ToString(), 64, GiftInfo.TypeEnum.dash.ToString(), 20, null, null, null, null, 42, 240),
        new GiftInfo(5, GiftInfo.TypeEnum.n2o.ToString(), 66, 88, 110, GameData.ItemTypeEnum.coin.ToString(), 5000, GiftInfo.TypeEnum.n2o.ToString(), 20, GiftInfo.TypeEnum.magnet.ToString(), 5, null, null, null, null, 43, 30),
        new GiftInfo(6, GiftInfo.TypeEnum.dash.ToString(), 67, 89, 111, GameData.ItemTypeEnum.coin.ToString(), 5000, GiftInfo.TypeEnum.dash.ToString(), 10, GiftInfo.TypeEnum.n2o.ToString(), 5, null, null, null, null, 44, 30),
        new GiftInfo(7, GiftInfo.TypeEnum.magnet.ToString(), 68, 90, 112, GameData.ItemTypeEnum.coin.ToString(), 5000, GiftInfo.TypeEnum.magnet.ToString(), 15, GiftInfo.TypeEnum.dash.ToString(), 5, null, null, null, null, 45, 30),
        new GiftInfo(8, GiftInfo.TypeEnum.drift.ToString(), 69, 91, 113, GameData.ItemTypeEnum.coin.ToString(), 10000, GameData.ItemTypeEnum.car.ToString(), 2, GiftInfo.TypeEnum.magnet.ToString(), 10, null, null, null, null, 46, 40),
        new GiftInfo(9, GiftInfo.TypeEnum.drift.ToString(), 70, 92, 114, GameData.ItemTypeEnum.coin.ToString(), 20000, GameData.ItemTypeEnum.car.ToString(), 16, GiftInfo.TypeEnum.dash.ToString(), 10, null, null, null, null, 47, 160),
        new GiftInfo(10, GiftInfo.TypeEnum.testcar.ToString(), 71, 93, 115, GiftInfo.TypeEnum.n2o.ToString(), 20, GameData.ItemTypeEnum.car.ToString(), 2, GiftInfo.TypeEnum.magnet.ToString(), 20, null, null, null, null, 48, 60),
        new GiftInfo(11, GiftInfo.TypeEnum.testcar.ToString(), 72, 94, 116, GameData.ItemTypeEnum.coin.ToString(), 10000, GameData.ItemTypeEnum.car.ToString(), 4, GiftInfo.TypeEnum.dash.ToString(), 10, null, null, null, null, 49, 90),
        new GiftInfo(12, GiftInfo.TypeEnum.testcar.ToString(), 73, 95, 117, GiftInfo.TypeEnum.n2o.ToString(), 20, GameData.ItemTypeEnum.car.ToString(), 8, GiftInfo.TypeEnum.magnet.ToString(), 20, null, null, null, null, 50, 140),
        new GiftInfo(13, GiftInfo.TypeEnum.testcar.ToString(), 74, 96, 118, GiftInfo.TypeEnum.dash.ToString(), 15, GameData.ItemTypeEnum.car.ToString(), 16, GiftInfo.TypeEnum.n2o.ToString(), 20, null, null, null, null, 51, 170),
        new GiftInfo(14, GiftInfo.TypeEnum.testcar.ToString(), 75, 97, 119, GameData.ItemTypeEnum.coin.ToString(), 20000, GameData.ItemTypeEnum.car.ToString(), 32, GiftInfo.TypeEnum.dash.ToString(), 10, null, null, null, null, 52, 220),
        new GiftInfo(15, GiftInfo.TypeEnum.testcar.ToString(), 76, 98, 120, GameData.ItemTypeEnum.coin.ToString(), 30000, GameData.ItemTypeEnum.car.ToString(), 64, GiftInfo.TypeEnum.dash.ToString(), 15, null, null, null, null, 53, 220),
        new GiftInfo(16, GiftInfo.TypeEnum.testcar.ToString(), 77, 99, 121, GameData.ItemTypeEnum.coin.ToString(), 40000, GameData.ItemTypeEnum.car.ToString(), 128, GiftInfo.TypeEnum.n2o.ToString(), 30, null, null, null, null, 54, 270),
        new GiftInfo(17, GiftInfo.TypeEnum.testcar.ToString(), 78, 100, 122, GameData.ItemTypeEnum.coin.ToString(), 40000, GameData.ItemTypeEnum.car.ToString(), 256, GiftInfo.TypeEnum.dash.ToString(), 15, null, null, null, null, 55, 320),
        new GiftInfo(18, GiftInfo.TypeEnum.testcar.ToString(), 79, 101, 123, GameData.ItemTypeEnum.coin.ToString(), 30000, GameData.ItemTypeEnum.car.ToString(), 512, GiftInfo.TypeEnum.dash.ToString(), 20, null, null, null, null, 56, 320),
        new GiftInfo(19, GiftInfo.TypeEnum.testcar.ToString(), 80, 102, 124, GameData.ItemTypeEnum.coin.ToString(), 40000, GameData.ItemTypeEnum.car.ToString(), 1024, GiftInfo.TypeEnum.dash.ToString(), 15, null, null, null, null, 57, 570),
        new GiftInfo(20, GiftInfo.TypeEnum.testcar.ToString(), 81, 103, 125, GameData.ItemTypeEnum.coin.ToString(), 80000, GameData.ItemTypeEnum.car.ToString(), 2048, GiftInfo.TypeEnum.dash.ToString(), 20, null, null, null, null, 58, 570),
        new GiftInfo(21, GiftInfo.TypeEnum.superpack.ToString(), 82, 104, 126, GameData.ItemTypeEnum.car.ToString(), 512, GiftInfo.TypeEnum.dash.ToString(), 20, GiftInfo.TypeEnum.magnet.ToString(), 20, GiftInfo.TypeEnum.n2o.ToString(), 20, GameData.ItemTypeEnum.coin.ToString(), 120000, 59, 450),
    };
}
