/// <summary>
/// Static table of the shop's sixteen entries, in four groups of four, with one group per
/// ShopInfo.TypeEnum value in enum order. Each id constant equals the entry's position in the
/// flattened table, so id = group × 4 + slot; for example, CAR3 = 2 × 4 + 2 = 10. ShopInfoModel
/// finds a group by the Type of its first element, and that first element is also the base entry
/// for discount calculations.
/// </summary>
public class ShopInfoData
{
    public const int DIAMOND1 = 0;
    public const int DIAMOND2 = 1;
    public const int DIAMOND3 = 2;
    public const int DIAMOND4 = 3;
    public const int EXCHANGE1 = 4;
    public const int EXCHANGE2 = 5;
    public const int EXCHANGE3 = 6;
    public const int EXCHANGE4 = 7;
    public const int CAR1 = 8;
    public const int CAR2 = 9;
    public const int CAR3 = 10;
    public const int CAR4 = 11;
    public const int ITEM1 = 12;
    public const int ITEM2 = 13;
    public const int ITEM3 = 14;
    public const int ITEM4 = 15;
    /// <summary>
    /// Total number of entries across all groups: 4 groups × 4 entries.
    /// </summary>
    public const int SHOP_COUNT = 16;

    /// <summary>
    /// Every ShopInfo here is built, each calling BuyInfoModel.GetInfo, the first time this class
    /// is used. Arguments in each entry are id, type, name text id, mark format text id, bottom
    /// label format text id, icon sprite name and BuyInfo id.
    /// </summary>
    public static readonly ShopInfo[][] SHOP_INFO_ARRAYS = new ShopInfo[][] {
		new ShopInfo[] {
			new ShopInfo(DIAMOND1, ShopInfo.TypeEnum.diamond.ToString(), 16, 30, 47, "item_diamondPack1", 21, 33),
            new ShopInfo(DIAMOND2, ShopInfo.TypeEnum.diamond.ToString(), 17, 31, 48, "item_diamondPack2", 22, 34),
		     new ShopInfo(DIAMOND3, ShopInfo.TypeEnum.diamond.ToString(), 18, 32, 49, "item_diamondPack3", 23, 35),
             new ShopInfo(DIAMOND4, ShopInfo.TypeEnum.diamond.ToString(), 19, 33, 50, "item_diamondPack4", 24, 36)
		},
        new ShopInfo[] {
			new ShopInfo(EXCHANGE1, ShopInfo.TypeEnum.exchange.ToString(), 20, 34, 51, "item_coinPack1", 25, 37),
            new ShopInfo(EXCHANGE2, ShopInfo.TypeEnum.exchange.ToString(), 21, 35, 52, "item_coinPack2", 26, 38),
            new ShopInfo(EXCHANGE3, ShopInfo.TypeEnum.exchange.ToString(), 22, 36, 53, "item_coinPack3", 27, 39),
            new ShopInfo(EXCHANGE4, ShopInfo.TypeEnum.exchange.ToString(), 23, 37, 54, "item_coinPack4", 28, 40)
		},
        new ShopInfo[] {
			new ShopInfo(CAR1, ShopInfo.TypeEnum.carpack.ToString(), 26, 43, 57, "item_carPack1", 29, 29),
            new ShopInfo(CAR2, ShopInfo.TypeEnum.carpack.ToString(), 27, 44, 58, "item_carPack2", 30, 30),
            new ShopInfo(CAR3, ShopInfo.TypeEnum.carpack.ToString(), 28, 45, 59, "item_carPack3", 31, 31),
            new ShopInfo(CAR4, ShopInfo.TypeEnum.carpack.ToString(), 29, 46, 60, "item_carPack4", 32, 32)
		},
        new ShopInfo[] {
			new ShopInfo(ITEM1, ShopInfo.TypeEnum.item.ToString(), 8, 39, 254, "item_n2o", 16, 16),
            new ShopInfo(ITEM2, ShopInfo.TypeEnum.item.ToString(), 9, 40, 255, "item_dash", 17, 17),
            new ShopInfo(ITEM3, ShopInfo.TypeEnum.item.ToString(), 10, 41, 256, "item_magnet", 18, 18),
            new ShopInfo(ITEM4, ShopInfo.TypeEnum.item.ToString(), 25, 42, 56, "item_itemPack", 19, 19)
		}
	};
}
