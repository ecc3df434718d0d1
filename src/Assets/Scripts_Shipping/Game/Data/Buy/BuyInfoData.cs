/// <summary>
/// A fixed catalogue of purchasable entries, held in the static array INFOS and indexed by the int
/// constants above it, so callers read an entry as INFOS[BuyInfoData.CAR_X6]. Each BuyInfo row is
/// built from its own index, a text key, a three-letter code (DIA, COI or RMB), an amount, a
/// category string, and for some rows an extra int plus further arguments. Every row's first
/// argument equals its array position and the value of its constant, so a constant, its row's
/// position and that row's first argument must change together. The class has no methods and the
/// shown code never writes to INFOS after it is initialised.
/// </summary>
public class BuyInfoData
{
    /// <summary>
    /// The four chapter rows all use DIA, with amounts that rise by 20 per chapter: 20 × (chapter −
    /// 1), so chapter 2 is 20 and chapter 5 is 80.
    /// </summary>
    public const int UNLOCK_CHAPTER_2 = 0;
    public const int UNLOCK_CHAPTER_3 = 1;
    public const int UNLOCK_CHAPTER_4 = 2;
    public const int UNLOCK_CHAPTER_5 = 3;
    /// <summary>
    /// The car rows carry a sixth value that is a distinct power of two per car, from 1 for
    /// CAR_WRANGLER up to 0x800 for CAR_AGERA. CAR_WRANGLER's amount is 0 COI. The rows mix COI and
    /// DIA, so code reading the amount must also read the code beside it.
    /// </summary>
    public const int CAR_WRANGLER = 4;
    public const int CAR_AE86 = 5;
    public const int CAR_CAMARO = 6;
    public const int CAR_X6 = 7;
    public const int CAR_911 = 8;
    public const int CAR_F458 = 9;
    public const int CAR_LP570 = 10;
    public const int CAR_HX = 11;
    /// <summary>
    /// The N2O, dash and magnet rows pass 10 as their sixth value, and the gas row passes 20.
    /// ITEM_ITEMPACK is filed under the "gift" category with a sixth value of 0, unlike the other
    /// ITEM_ rows here.
    /// </summary>
    public const int CAR_MUSTANG = 12;
    public const int CAR_VENENO = 13;
    public const int CAR_VEYRON = 14;
    public const int CAR_AGERA = 15;
    public const int ITEM_N2O = 16;
    /// <summary>
    /// These rows use RMB, and their sixth value grows faster than the amount. The diamond packs
    /// run 2→20, 6→75, 12→170 and 30→500, which is 10, 12.5, about 14.2 and about 16.7 per unit.
    /// </summary>
    public const int ITEM_DASH = 17;
    public const int ITEM_MAGNET = 18;
    public const int ITEM_ITEMPACK = 19;
    public const int ITEM_GASPACK = 20;
    public const int ITEM_DIAMONDPACK_1 = 21;
    public const int ITEM_DIAMONDPACK_2 = 22;
    public const int ITEM_DIAMONDPACK_3 = 23;
    public const int ITEM_DIAMONDPACK_4 = 24;
    /// <summary>
    /// Same RMB pattern for coins: 4→50000, 8→115000, 15→250000 and 30→600000, which is 12500,
    /// 14375, about 16667 and 20000 per unit.
    /// </summary>
    public const int ITEM_COINPACK_1 = 25;
    public const int ITEM_COINPACK_2 = 26;
    public const int ITEM_COINPACK_3 = 27;
    public const int ITEM_COINPACK_4 = 28;
    /// <summary>
    /// Each car pack's sixth value is the sum of two car rows' power-of-two values. For example,
    /// 136 = 0x80 + 0x08 (CAR_HX and CAR_X6), 260 = 0x100 + 0x04 (CAR_MUSTANG and CAR_CAMARO), 96 =
    /// 0x40 + 0x20 (CAR_LP570 and CAR_F458), and 2560 = 0x800 + 0x200 (CAR_AGERA and CAR_VENENO).
    /// </summary>
    public const int ITEM_CARPACK_1 = 29;
    public const int ITEM_CARPACK_2 = 30;
    public const int ITEM_CARPACK_3 = 31;
    public const int ITEM_CARPACK_4 = 32;
    /// <summary>
    /// These four rows are the only ones that pass a null seventh argument and an eighth int, from
    /// 462 to 465. The other rows stop at five or six arguments.
    /// </summary>
    public const int ITEM_DIAMONDPACK_1_IOS = 33;
    public const int ITEM_DIAMONDPACK_2_IOS = 34;
    public const int ITEM_DIAMONDPACK_3_IOS = 35;
    public const int ITEM_DIAMONDPACK_4_IOS = 36;
    /// <summary>
    /// Despite the _IOS suffix, these coin rows use DIA, not RMB, and pass no extra arguments.
    /// Their amounts and sixth values are 10→10000, 50→62000, 100→142000 and 300→500000.
    /// </summary>
    public const int ITEM_COINPACK_1_IOS = 37;
    public const int ITEM_COINPACK_2_IOS = 38;
    public const int ITEM_COINPACK_3_IOS = 39;
    public const int ITEM_COINPACK_4_IOS = 40;
    /// <summary>
    /// The gift rows all use DIA and category "gift". Their sixth values run 3 through 21 in step
    /// with the constants, one higher per row, and ITEM_ITEMPACK (sixth value 0) sits outside this
    /// block.
    /// </summary>
    public const int GIFT_BEGINNER = 41;
    public const int GIFT_ADVANCED = 42;
    public const int GIFT_N2O = 43;
    public const int GIFT_DASH = 44;
    public const int GIFT_MAGNET = 45;
    public const int GIFT_DRIFT = 46;
    public const int GIFT_DRIFT2 = 47;
    /// <summary>
    /// The test-car gift rows follow the car order of CAR_AE86..CAR_AGERA. They take sixth values
    /// 10 to 20, so the offset from the matching car constant is not fixed.
    /// </summary>
    public const int GIFT_TESTCAR_AE86 = 48;
    public const int GIFT_TESTCAR_CAMARO = 49;
    public const int GIFT_TESTCAR_X6 = 50;
    public const int GIFT_TESTCAR_911 = 51;
    public const int GIFT_TESTCAR_F458 = 52;
    public const int GIFT_TESTCAR_LP570 = 53;
    public const int GIFT_TESTCAR_HX = 54;
    public const int GIFT_TESTCAR_MUSTANG = 55;
    public const int GIFT_TESTCAR_VENENO = 56;
    public const int GIFT_TESTCAR_VEYRON = 57;
    public const int GIFT_TESTCAR_AGERA = 58;
    public const int GIFT_SUPERPACK = 59;
    /// <summary>
    /// The upgrade levels 2–5 use COI and double each step (250, 500, 1000, 2000). Levels 6–10
    /// switch to DIA at 3 to 7, so the code changes between level 5 and level 6. None of the
    /// "upgrade" rows pass a sixth value.
    /// </summary>
    public const int UPGRADE2 = 60;
    public const int UPGRADE3 = 61;
    public const int UPGRADE4 = 62;
    public const int UPGRADE5 = 63;
    public const int UPGRADE6 = 64;
    public const int UPGRADE7 = 65;
    public const int UPGRADE8 = 66;
    public const int UPGRADE9 = 67;
    public const int UPGRADE10 = 68;
    /// <summary>
    /// The two IMPACT rows share category "upgrade" with the UPGRADE rows, at 10 and 20 DIA.
    /// </summary>
    public const int IMPACT2 = 69;
    public const int IMPACT3 = 70;
    /// <summary>
    /// The paint tiers are 2000 COI for the first tier, then 5 and 10 DIA.
    /// </summary>
    public const int PAINT_BASIC = 71;
    public const int PAINT_CLASSIC = 72;
    public const int PAINT_PRECIOUS = 73;
    /// <summary>
    /// The assistant costs follow 200 × n × (n − 1) COI for level n, so each step adds 400 more
    /// than the last. For example, level 2 is 200 × 2 × 1 = 400, level 3 is 1200, and level 25 is
    /// 200 × 25 × 24 = 120000.
    /// </summary>
    public const int ASSISTANT_UP2 = 74;
    public const int ASSISTANT_UP3 = 75;
    public const int ASSISTANT_UP4 = 76;
    public const int ASSISTANT_UP5 = 77;
    public const int ASSISTANT_UP6 = 78;
    public const int ASSISTANT_UP7 = 79;
    public const int ASSISTANT_UP8 = 80;
    public const int ASSISTANT_UP9 = 81;
    public const int ASSISTANT_UP10 = 82;
    public const int ASSISTANT_UP11 = 83;
    public const int ASSISTANT_UP12 = 84;
    public const int ASSISTANT_UP13 = 85;
    public const int ASSISTANT_UP14 = 86;
    public const int ASSISTANT_UP15 = 87;
    public const int ASSISTANT_UP16 = 88;
    public const int ASSISTANT_UP17 = 89;
    public const int ASSISTANT_UP18 = 90;
    public const int ASSISTANT_UP19 = 91;
    public const int ASSISTANT_UP20 = 92;
    public const int ASSISTANT_UP21 = 93;
    public const int ASSISTANT_UP22 = 94;
    public const int ASSISTANT_UP23 = 95;
    public const int ASSISTANT_UP24 = 96;
    public const int ASSISTANT_UP25 = 97;
    /// <summary>
    /// The treasure levels cost 2 × level DIA, so L1 is 2 and L5 is 10.
    /// </summary>
    public const int OPEN_TREASURE_L1 = 98;
    public const int OPEN_TREASURE_L2 = 99;
    public const int OPEN_TREASURE_L3 = 100;
    public const int OPEN_TREASURE_L4 = 101;
    public const int OPEN_TREASURE_L5 = 102;
    /// <summary>
    /// This row uses the same DIA code and "treasure" category as the paid levels, but its amount
    /// is 0.
    /// </summary>
    public const int OPEN_TREASURE_FREE = 103;
    /// <summary>
    /// COUNT is one past the last constant and sets INFOS's length. Adding an entry means adding a
    /// constant with the next value, appending a row whose first argument matches it, and raising
    /// COUNT.
    /// </summary>
    public const int COUNT = 104;

    /// <summary>
    /// The array is declared with the explicit length COUNT, so the compiler rejects an initializer
    /// whose row count differs from COUNT. `readonly` only stops the field being reassigned; it
    /// does not stop individual elements from being replaced.
    /// </summary>
    public static readonly BuyInfo[] INFOS = new BuyInfo[COUNT]
    {
#region main data
        new BuyInfo(0, "T_UPLOCK_CHAPTER_2", "DIA", 20, "level"),
        new BuyInfo(1, "T_UPLOCK_CHAPTER_3", "DIA", 40, "level"),
        new BuyInfo(2, "T_UPLOCK_CHAPTER_4", "DIA", 60, "level"),
        new BuyInfo(3, "T_UPLOCK_CHAPTER_5", "DIA", 80, "level"),

        new BuyInfo(4, "T_CAR_WRANGLER", "COI", 0, "car", 1),
        new BuyInfo(5, "T_CAR_AE86", "DIA", 20, "car", 2),
        new BuyInfo(6, "T_CAR_CAMARO", "COI", 60000, "car", 4),
        new BuyInfo(7, "T_CAR_X6", "DIA", 100, "car", 8),
        new BuyInfo(8, "T_CAR_911", "DIA", 120, "car", 0x10),
        new BuyInfo(9, "T_CAR_F458", "COI", 180000, "car", 0x20),
        new BuyInfo(10, "T_CAR_LP570", "DIA", 160, "car", 0x40),
        new BuyInfo(11, "T_CAR_HX", "DIA", 200, "car", 0x80),
        new BuyInfo(12, "T_CAR_MUSTANG", "COI", 250000, "car", 0x100),
        new BuyInfo(13, "T_CAR_VENENO", "DIA", 250, "car", 0x200),
        new BuyInfo(14, "T_CAR_VEYRON", "COI", 500000, "car", 0x400),

        new BuyInfo(15, "T_CAR_AGERA", "DIA", 450, "car", 0x800),

        new BuyInfo(16, "T_ITEM_N2O", "DIA", 10, "n2o", 10),
        new BuyInfo(17, "T_ITEM_DASH", "DIA", 20, "dash", 10),
        new BuyInfo(18, "T_ITEM_MAGNET", "DIA", 10, "magnet", 10),
        new BuyInfo(19, "T_ITEM_ITEMPACK", "DIA", 28, "gift", 0),
        new BuyInfo(20, "T_ITEM_GASPACK", "DIA", 20, "gas", 20),

        new BuyInfo(21, "T_ITEM_DIAMONDPACK_1", "RMB", 2, "diamond", 20),
        new BuyInfo(22, "T_ITEM_DIAMONDPACK_2", "RMB", 6, "diamond", 75),
        new BuyInfo(23, "T_ITEM_DIAMONDPACK_3", "RMB", 12, "diamond", 170),
        new BuyInfo(24, "T_ITEM_DIAMONDPACK_4", "RMB", 30, "diamond", 500),
        new BuyInfo(25, "T_ITEM_COINPACK_1", "RMB", 4, "coin", 50000),
        new BuyInfo(26, "T_ITEM_COINPACK_2", "RMB", 8, "coin", 115000),
        new BuyInfo(27, "T_ITEM_COINPACK_3", "RMB", 15, "coin", 250000),
        new BuyInfo(28, "T_ITEM_COINPACK_4", "RMB", 30, "coin", 600000),

        new BuyInfo(29, "T_ITEM_CARPACK_1", "DIA", 240, "car", 136),
        new BuyInfo(30, "T_ITEM_CARPACK_2", "DIA", 248, "car", 260),
        new BuyInfo(31, "T_ITEM_CARPACK_3", "DIA", 272, "car", 96),
        new BuyInfo(32, "T_ITEM_CARPACK_4", "DIA", 560, "car", 2560),

        new BuyInfo(33, "T_ITEM_DIAMONDPACK_1_IOS", "RMB", 6, "diamond", 60, null, 462),
        new BuyInfo(34, "T_ITEM_DIAMONDPACK_2_IOS", "RMB", 18, "diamond", 224, null, 463),
        new BuyInfo(35, "T_ITEM_DIAMONDPACK_3_IOS", "RMB", 30, "diamond", 430, null, 464),
        new BuyInfo(36, "T_ITEM_DIAMONDPACK_4_IOS", "RMB", 88, "diamond", 1460, null, 465),
        new BuyInfo(37, "T_ITEM_COINPACK_1_IOS", "DIA", 10, "coin", 10000),
        new BuyInfo(38, "T_ITEM_COINPACK_2_IOS", "DIA", 50, "coin", 62000),
        new BuyInfo(39, "T_ITEM_COINPACK_3_IOS", "DIA", 100, "coin", 142000),
        new BuyInfo(40, "T_ITEM_COINPACK_4_IOS", "DIA", 300, "coin", 500000),

        new BuyInfo(41, "T_GIFT_BEGINNER", "DIA", 60, "gift", 3),
        new BuyInfo(42, "T_GIFT_ADVANCED", "DIA", 160, "gift", 4),
        new BuyInfo(43, "T_GIFT_N2O", "DIA", 20, "gift", 5),
        new BuyInfo(44, "T_GIFT_DASH", "DIA", 20, "gift", 6),
        new BuyInfo(45, "T_GIFT_MAGNET", "DIA", 20, "gift", 7),
        new BuyInfo(46, "T_GIFT_DRIFT", "DIA", 30, "gift", 8),
        new BuyInfo(47, "T_GIFT_DRIFT2", "DIA", 120, "gift", 9),
        new BuyInfo(48, "T_GIFT_TESTCAR_AE86", "DIA", 45, "gift", 10),
        new BuyInfo(49, "T_GIFT_TESTCAR_CAMARO", "DIA", 70, "gift", 11),
        new BuyInfo(50, "T_GIFT_TESTCAR_X6", "DIA", 110, "gift", 12),
        new BuyInfo(51, "T_GIFT_TESTCAR_911", "DIA", 130, "gift", 13),
        new BuyInfo(52, "T_GIFT_TESTCAR_F458", "DIA", 170, "gift", 14),
        new BuyInfo(53, "T_GIFT_TESTCAR_LP570", "DIA", 170, "gift", 15),
        new BuyInfo(54, "T_GIFT_TESTCAR_HX", "DIA", 210, "gift", 16),
        new BuyInfo(55, "T_GIFT_TESTCAR_MUSTANG", "DIA", 250, "gift", 17),
        new BuyInfo(56, "T_GIFT_TESTCAR_VENENO", "DIA", 250, "gift", 18),
        new BuyInfo(57, "T_GIFT_TESTCAR_VEYRON", "DIA", 450, "gift", 19),
        new BuyInfo(58, "T_GIFT_TESTCAR_AGERA", "DIA", 450, "gift", 20),
        new BuyInfo(59, "T_GIFT_SUPERPACK", "DIA", 300, "gift", 21),

        new BuyInfo(60, "T_UPGRADE2", "COI", 250, "upgrade"),
        new BuyInfo(61, "T_UPGRADE3", "COI", 500, "upgrade"),
        new BuyInfo(62, "T_UPGRADE4", "COI", 1000, "upgrade"),
        new BuyInfo(63, "T_UPGRADE5", "COI", 2000, "upgrade"),
        new BuyInfo(64, "T_UPGRADE6", "DIA", 3, "upgrade"),
        new BuyInfo(65, "T_UPGRADE7", "DIA", 4, "upgrade"),
        new BuyInfo(66, "T_UPGRADE8", "DIA", 5, "upgrade"),
        new BuyInfo(67, "T_UPGRADE9", "DIA", 6, "upgrade"),
        new BuyInfo(68, "T_UPGRADE10", "DIA", 7, "upgrade"),

        new BuyInfo(69, "T_IMPACT2", "DIA", 10, "upgrade"),
        new BuyInfo(70, "T_IMPACT3", "DIA", 20, "upgrade"),

        new BuyInfo(71, "T_PAINT_BASEIC", "COI", 2000, "paint"),
	    new BuyInfo(72, "T_PAINT_CLASSIC", "DIA", 5, "paint"),
	    new BuyInfo(73, "T_PAINT_PRECIOUS", "DIA", 10, "paint"),

     new BuyInfo(74, "T_ASSISTANT_UP2", "COI", 400, "upgrade"),
	    new BuyInfo(75, "T_ASSISTANT_UP3", "COI", 1200, "upgrade"),
	    new BuyInfo(76, "T_ASSISTANT_UP4", "COI", 2400, "upgrade"),
	    new BuyInfo(77, "T_ASSISTANT_UP5", "COI", 4000, "upgrade"),
	    new BuyInfo(78, "T_ASSISTANT_UP6", "COI", 6000, "upgrade"),
	    new BuyInfo(79, "T_ASSISTANT_UP7", "COI", 8400, "upgrade"),
	    new BuyInfo(80, "T_ASSISTANT_UP8", "COI", 11200, "upgrade"),
	    new BuyInfo(81, "T_ASSISTANT_UP9", "COI", 14400, "upgrade"),
	    new BuyInfo(82, "T_ASSISTANT_UP10", "COI", 18000, "upgrade"),
	    new BuyInfo(83, "T_ASSISTANT_UP11", "COI", 22000, "upgrade"),
	    new BuyInfo(84, "T_ASSISTANT_UP12", "COI", 26400, "upgrade"),
	    new BuyInfo(85, "T_ASSISTANT_UP13", "COI", 31200, "upgrade"),
	    new BuyInfo(86, "T_ASSISTANT_UP14", "COI", 36400, "upgrade"),
	    new BuyInfo(87, "T_ASSISTANT_UP15", "COI", 42000, "upgrade"),
	    new BuyInfo(88, "T_ASSISTANT_UP16", "COI", 48000, "upgrade"),
	    new BuyInfo(89, "T_ASSISTANT_UP17", "COI", 54400, "upgrade"),
	    new BuyInfo(90, "T_ASSISTANT_UP18", "COI", 61200, "upgrade"),
	    new BuyInfo(91, "T_ASSISTANT_UP19", "COI", 68400, "upgrade"),
	    new BuyInfo(92, "T_ASSISTANT_UP20", "COI", 76000, "upgrade"),
	    new BuyInfo(93, "T_ASSISTANT_UP21", "COI", 84000, "upgrade"),
	    new BuyInfo(94, "T_ASSISTANT_UP22", "COI", 92400, "upgrade"),
	    new BuyInfo(95, "T_ASSISTANT_UP23", "COI", 101200, "upgrade"),
	    new BuyInfo(96, "T_ASSISTANT_UP24", "COI", 110400, "upgrade"),
	    new BuyInfo(97, "T_ASSISTANT_UP25", "COI", 120000, "upgrade"),

     new BuyInfo(98, "T_OPEN_TREASURE_L1", "DIA", 2, "treasure"),
		new BuyInfo(99, "T_OPEN_TREASURE_L2", "DIA", 4, "treasure"),
		new BuyInfo(100, "T_OPEN_TREASURE_L3", "DIA", 6, "treasure"),
		new BuyInfo(101, "T_OPEN_TREASURE_L4", "DIA", 8, "treasure"),
		new BuyInfo(102, "T_OPEN_TREASURE_L5", "DIA", 10, "treasure"),

     new BuyInfo(103, "T_OPEN_TREASURE_FREE", "DIA", 0, "treasure")
#endregion
    };
}
