/*
 * Holds one race's settings. GetLevelConfig builds a config from a LevelInfo: it drops the first
 * human vehicle to leave the AI list, picks the direction and win targets from the level, then
 * fills the track fields by mode and scene name. The properties read straight through to
 * levelInfo, so they follow any later change to it.
 */
using System.Collections.Generic;

public class RaceConfig
{
    public static int cqa = 1;
    public int modeType;
    public int baseValue;
    public int codition;
    public int raceValue;
    public string mainScene;
    public RaceConst.RoadDirection roadDirection;
    public VehicleInfo[] enemyVehicles;
    public int rewardValue;
    public int extraValue;
    public int limitValue;
    public LevelInfo levelInfo;
    // 赛道设置：道具概率档、交通车档、交通车道数、是否用检查点、检查点的时间预算(关卡数据里没有，由GetLevelConfig按模式和赛道给出；0为没有道具/交通车/检查点)
    public int propButton;
    public int trafficLevel;
    public int trafficLineNum;
    public int threeDimensional;
    public int distance;

    /// <summary>
    /// raceType is stored in modeType and targetValue in codition; the track fields stay 0 until
    /// GetLevelConfig sets them.
    /// </summary>
    public RaceConfig(LevelInfo levelInfo, int raceType, int raceValue, int targetValue, int baseValue, string roadName, RaceConst.RoadDirection roadDirection, VehicleInfo[] aiVehicles, int rewardValue, int extraValue, int limitValue)
    {
        this.levelInfo = levelInfo;
        modeType = raceType;
        codition = targetValue;
        this.raceValue = raceValue;
        mainScene = roadName;
        this.roadDirection = roadDirection;
        enemyVehicles = aiVehicles;
        this.rewardValue = rewardValue;
        this.baseValue = baseValue;
        this.extraValue = extraValue;
        this.limitValue = limitValue;
    }

    /// <summary>
    /// Gives 0 when the AI array is null.
    /// </summary>
    public int GetAICount()
    {
        return (enemyVehicles != null) ? enemyVehicles.Length : 0;
    }

    public static RaceConfig GetLevelConfig(LevelInfo levelInfo)
    {
        List<VehicleInfo> vehicles = levelInfo.vehicleList;
        int removeIndex = -1;
        // Only the first vehicle marked human is removed; any later human entries stay in the AI
        // list, and the removal is made on the list that vehicleList returned.
        for (int i = 0; i < vehicles.Count; i++)
        {
            if (vehicles[i].human)
            {
                removeIndex = i;
                break;
            }
        }
        if (0 <= removeIndex)
        {
            vehicles.RemoveAt(removeIndex);
        }
        VehicleInfo[] aiVehicles = vehicles.ToArray();
        RaceConst.RoadDirection roadDirection = (levelInfo.isTax ? RaceConst.RoadDirection.Positive : RaceConst.RoadDirection.Reverse);
        RaceConfig config;
        // Modes 0 and 1 use the gold condition as both the target and the base value; every other
        // mode uses copper as the target and gold as the base.
        if (1 == levelInfo.mode || 0 == levelInfo.mode)
        {
            config = new RaceConfig(levelInfo, levelInfo.mode, levelInfo.laps, levelInfo.condition_gold, levelInfo.condition_gold, levelInfo.thumbnail, roadDirection, aiVehicles, levelInfo.bonus, levelInfo.coinQuantity, levelInfo.qualifiingTime);
        }
        else
        {
            config = new RaceConfig(levelInfo, levelInfo.mode, levelInfo.laps, levelInfo.condition_copper, levelInfo.condition_gold, levelInfo.thumbnail, roadDirection, aiVehicles, levelInfo.bonus, levelInfo.coinQuantity, levelInfo.qualifiingTime);
        }
        // 每场都有道具；撞击和求生模式有交通车；计时模式用检查点，以关卡限时为时间预算
        config.propButton = 1;
        config.trafficLevel = (levelInfo.mode == (int)GameConstant.ModeEnum.impact || levelInfo.mode == (int)GameConstant.ModeEnum.survivor) ? 1 : 0;
        // Only scene S05 counts as wide, which gives 4 traffic lanes; every other scene gets 2.
        config.trafficLineNum = config.IsWideRoad() ? 4 : 2;
        config.threeDimensional = (levelInfo.mode == (int)GameConstant.ModeEnum.time) ? 1 : 0;
        // The level's qualifying time fills both this field and limitValue.
        config.distance = levelInfo.qualifiingTime;
        return config;
    }

    /// <summary>
    /// Calls Equals on mainScene, so mainScene must be set; GetLevelConfig fills it from
    /// levelInfo.thumbnail.
    /// </summary>
    public bool IsMountainRoad()
    {
        return mainScene.Equals("S03") || mainScene.Equals("S08");
    }

    public GameSettings.RaceType raceType
    {
        get { return (GameSettings.RaceType)modeType; }
    }

    /// <summary>
    /// 圈数
    /// </summary>
    public int lapCount
    {
        get { return levelInfo.laps; }
    }

    /// <summary>
    /// 金币数量(LevelInfo.CoinQuantityEnum)
    /// </summary>
    public int coinId
    {
        get { return levelInfo.coinQuantity; }
    }

    public bool IsWideRoad()
    {
        return mainScene.Equals("S05");
    }
}
