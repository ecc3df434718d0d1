/// <summary>
/// Static table of every task. The column constants 0 to 8 follow the TaskInfo constructor's
/// parameter order. In Data, each row's array index equals its id, which
/// TaskInfoModel.GetTaskInfoById relies on.
/// </summary>
public class TaskInfoData
{
    public const int ID = 0;
    public const int ACCOUNT = 1;
    public const int CONDITION = 2;
    public const int LAB_ID = 3;
    public const int CON_ID = 4;
    public const int NAME = 5;
    public const int VALUE = 6;
    public const int CURRENCY_TYPE = 7;
    public const int CURRENCY_VALUE = 8;
    /// <summary>
    /// Columns 9 to 18 are only numbered; each TaskInfo row below fills just the first nine.
    /// </summary>
    public const int COLUMN_9 = 9;
    public const int COLUMN_10 = 10;
    public const int COLUMN_11 = 11;
    public const int COLUMN_12 = 12;
    public const int COLUMN_13 = 13;
    public const int COLUMN_14 = 14;
    public const int COLUMN_15 = 15;
    public const int COLUMN_16 = 16;
    public const int COLUMN_17 = 17;
    public const int COLUMN_18 = 18;
    /// <summary>
    /// There are eighteen rows, ids 0 to 17, each holding id, scope, condition, label id, content
    /// id, type, target, reward currency and reward amount. Building the array constructs every
    /// TaskInfo, and each reads its saved flags from GameSettings, so GameSettings must be ready on
    /// first access. Rows 7 to 15 share label and content ids and differ only in the level number.
    /// </summary>
    public static readonly TaskInfo[] Data = {
        new TaskInfo(0, "overall", "equal", 622, 632, "guide_base", null, "coin", 500),

        new TaskInfo(1, "inning", "equal", 623, 633, "medal_amount", 3, "diamond", 1),
        new TaskInfo(2, "inning", "more", 624, 634, "n2o_distance", 1500, "coin", 1000),
        new TaskInfo(3, "inning", "more", 625, 635, "impact_amount", 25, "coin", 1000),
        new TaskInfo(4, "inning", "more", 626, 636, "coin_amount", 500, "coin", 1000),
        new TaskInfo(5, "inning", "more", 627, 637, "life_save", 3, "coin", 1000),
        new TaskInfo(6, "inning", "more", 628, 638, "drift_distance", 3500, "coin", 1000),
        new TaskInfo(7, "overall", "equal", 629, 639, "level_pass", 1, "coin", 500),
        new TaskInfo(8, "overall", "equal", 629, 639, "level_pass", 2, "coin", 500),
        new TaskInfo(9, "overall", "equal", 629, 639, "level_pass", 3, "coin", 500),
        new TaskInfo(10, "overall", "equal", 629, 639, "level_pass", 4, "coin", 500),
        new TaskInfo(11, "overall", "equal", 629, 639, "level_pass", 5, "coin", 500),
        new TaskInfo(12, "overall", "equal", 629, 639, "level_pass", 6, "coin", 500),
        new TaskInfo(13, "overall", "equal", 629, 639, "level_pass", 7, "coin", 500),
        new TaskInfo(14, "overall", "equal", 629, 639, "level_pass", 8, "coin", 500),
        new TaskInfo(15, "overall", "equal", 629, 639, "level_pass", 9, "coin", 500),
        new TaskInfo(16, "overall", "more", 630, 640, "medal_amount", 24, "diamond", 4),
        new TaskInfo(17, "overall", "equal", 631, 641, "car_upgrade", null, "diamond", 20)};
}
