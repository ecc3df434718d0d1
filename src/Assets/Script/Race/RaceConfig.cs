using System.Collections.Generic;

public class RaceConfig
{
    public static int cqa = 1;
    public int cqb;
    public int ࡄ;
    public int ࡾ;
    public int cqc;
    public string cqd;
    public RaceConst.RoadDirection cqe;
    public VehicleInfo[] ࡲ;
    public int cqf;
    public int ࠂ;
    public int cqg;
    public LevelInfo cqh;

    public RaceConfig(LevelInfo levelInfo, int raceType, int raceValue, int targetValue, int baseValue, string roadName, RaceConst.RoadDirection roadDirection, VehicleInfo[] aiVehicles, int rewardValue, int extraValue, int limitValue)
    {
        cqh = levelInfo;
        cqb = raceType;
        ࡾ = targetValue;
        cqc = raceValue;
        cqd = roadName;
        cqe = roadDirection;
        ࡲ = aiVehicles;
        cqf = rewardValue;
        ࡄ = baseValue;
        ࠂ = extraValue;
        cqg = limitValue;
    }

    public int GetAICount()
    {
        return (ࡲ != null) ? ࡲ.Length : 0;
    }

    public static RaceConfig GetLevelConfig(LevelInfo levelInfo)
    {
        List<VehicleInfo> vehicles = levelInfo.den;
        int removeIndex = -1;
        for (int i = 0; i < vehicles.Count; i++)
        {
            if (vehicles[i].crj)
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
        RaceConst.RoadDirection roadDirection = (levelInfo.ࢥ ? RaceConst.RoadDirection.Positive : RaceConst.RoadDirection.Reverse);
        if (1 == levelInfo.ࢳ || 0 == levelInfo.ࢳ)
        {
            return new RaceConfig(levelInfo, levelInfo.ࢳ, levelInfo.dfb, levelInfo.deq, levelInfo.deq, levelInfo.ࡽ, roadDirection, aiVehicles, levelInfo.dfa, levelInfo.dez, levelInfo.ࠉ);
        }
        return new RaceConfig(levelInfo, levelInfo.ࢳ, levelInfo.dfb, levelInfo.dey, levelInfo.deq, levelInfo.ࡽ, roadDirection, aiVehicles, levelInfo.dfa, levelInfo.dez, levelInfo.ࠉ);
    }

    public bool IsMountainRoad()
    {
        return cqd.Equals("S03") || cqd.Equals("S08");
    }

    public bool IsWideRoad()
    {
        return cqd.Equals("S05");
    }
}
