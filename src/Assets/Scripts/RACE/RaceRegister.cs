/*
 * Tracks one vehicle's progress and statistics for a single race. UpdateCurrentTime adds frame
 * time to the current lap, and CheckFinished moves the lap and step counters forward. Behind
 * compares remaining distance or total time to rank this register against another. Reset puts
 * everything back to the constructor's starting step and totalSteps. Lap limits come from
 * RaceManager.levelConfig.lapCount, while lapTimes holds three slots. The last region exposes
 * fields under other names, and isValid is the inverse of outside.
 */
using UnityEngine;

public class RaceRegister
{
    public enum LapStatus{
        Racing,
        NewLap,
        Finished,
    };
    #region state
    //车子信息
    public VehicleInfo vehicleInformation;
    //是否已经完成比赛
    public bool finished = false;
    public bool outside = false;
    //当前圈数编号,共3圈
    public int lapCount;
	public float distance;
    //当前路段编号
    public int lapStep = -1;
    public float[] lapTimes = {0, 0, 0};

    public float totalTime;
    public float totalDistance;
    //剩余距离
    public float remainingDistance;
    //起跑点相对起点的圈偏移
    public float lapOffset;
    public int position;
    //当前圈数编号，单圈路段时，是比赛的路段总数
    public int totalSteps = 3;

    public float speed;
    //个人信息
    public int coinCount;
    public int crashCount;
    public int lives = LIVES;
    public float crmypoints;	// 漂移得分
    public float crnitropoints;	// 氮气加速距离
    public int badge;
    public int star;
    public int rmb;
    //技能道具
    public int propType;
    //道具统计
    public float dashTimer;	// 冲刺时间
    public float shieldTimer;	// 护盾剩余时间
    public int shieldlevel;	// 护盾等级
    public int nitroUseCount;	// 使用氮气次数
    public int magnetUseCount;	// 使用磁铁次数
    public int dashUseCount;	// 使用冲刺次数
    private int playerTeam;
    private int begin;
    private const int LIVES = 3;
    #endregion
    #region STATES
    /// <summary>
    /// The starting step is kept in begin so that Reset can restore it. playerTeam is
    /// engineData.totalLength + 1 and is added to the base 3 of totalSteps, so a totalLength of 4
    /// gives playerTeam 5 and totalSteps 8.
    /// </summary>
    public RaceRegister(VehicleInfo pCarInfo, int anItem)
    {
        vehicleInformation = pCarInfo;
        begin = lapStep = anItem;
        playerTeam = pCarInfo.engineData.totalLength + 1;
        totalSteps += playerTeam;
    }

    public void Reset()
    {
		for(int i = 0;i<3;i++){
			lapTimes[i] = 0.0f;
		}
		
        finished = false;
        outside = false;
        lapStep = begin;
        lapCount = 0;
        distance = 0.0f;
        totalTime = 0.0f;
        totalDistance = 0.0f;
        remainingDistance = 0.0f;
        coinCount = 0;
        crashCount = 0;
        lives = LIVES;
        crmypoints = 0;
        crnitropoints = 0;
        badge = 0;
        star = 0;
        rmb = 0;
        propType = 0;
        // This is recomputed from the base and not added with += as in the constructor, so
        // repeated resets give the same value.
        totalSteps = 3 + playerTeam;
        
        // 道具统计
        dashTimer = 0;
        shieldTimer = 0;
        shieldlevel = 0;
        nitroUseCount = 0;
        magnetUseCount = 0;
        dashUseCount = 0;
    }
    /// <summary>
    /// Called each frame, this adds the frame's delta to the slot of the current lap until finished
    /// is set.
    /// </summary>
    public void UpdateCurrentTime()
    {
        if (!finished)
        {
            lapTimes[lapCount] += Time.deltaTime;
        }
    }
    /// <summary>
    /// Ends the race early by adding a 2-second penalty to the current lap. The lap time is scaled
    /// by expectedDistance over the distance covered, and that figure is written to this lap and
    /// every later lap. For example, 18 + 2 = 20 s over distance 50 with expectedDistance 100 gives
    /// 40 s per lap. The early return stops a second call from adding the penalty again.
    /// </summary>
    public void ForceFinished(float expectedDistance)
    {
        if (finished)
        {
            return;
        }
        finished = true;
        lapTimes[lapCount] += 2.0f;
        float averageTime = lapTimes[lapCount]*expectedDistance/distance;
        for (int i = lapCount; i < RaceManager.levelConfig.lapCount; i++)
        {
            lapTimes[i] = averageTime;
        }
        UpdateTotalTime();
    }
    /// <summary>
    /// Only the first levelConfig.lapCount slots are summed.
    /// </summary>
    public void UpdateTotalTime()
    {
        totalTime = 0.0f;
        for (int i = 0; i < RaceManager.levelConfig.lapCount; i++)
        {
            totalTime += lapTimes[i];
        }
    }
    /// <summary>
    /// step is added to lapStep, and a lap is counted once lapStep reaches 1. With begin at -1, a
    /// step of 1 gives 0 (still Racing) and the next gives 1 (NewLap), after which lapStep restarts
    /// at 0. lapCount is increased before the comparison. On the final lap lapStep is not reset.
    /// </summary>
    public LapStatus CheckFinished(int step)
    {
        lapStep += step;
        if (lapStep >= 1)
        {
            if ((lapCount += 1) >= RaceManager.levelConfig.lapCount)
            {
                finished = true;
                UpdateTotalTime();
                return LapStatus.Finished;
            }
            lapStep = 0;
            return LapStatus.NewLap;
        }
        return LapStatus.Racing;
    }
    /// <summary>
    /// Returns true when this register ranks below other. A finisher ranks above a non-finisher,
    /// two finishers are ordered by total time, and two racers by remaining distance. Equal values
    /// return false.
    /// </summary>
    public bool Behind(RaceRegister other)
    {
        if (finished)
        {
            if (other.finished)
            {
                return totalTime > other.totalTime;
            }
            //车手完成下比赛过，但其他手没有完成，排在后面
            return false;
        }
        if (other.finished)
        {
            return true;
        }
        //比较剩余距离
        return remainingDistance > other.remainingDistance;
    }

    public void Show(){
        Debug.Log("register:" + vehicleInformation.engineId+"," + lapCount + " ----" + finished
            + " - " + totalDistance + " +++" + totalTime);

    }
    #endregion
    #region for quest
    public VehicleInfo _config
    {
        get { return vehicleInformation; }
    }
    public VehicleInfo vehicleInfo
    {
        get { return vehicleInformation; }
    }
    public bool raceFinished
    {
        get { return finished; }
    }
    public bool FinishedRace
    {
        get { return finished; }
    }
    public bool raceEnded
    {
        get { return finished; }
    }
    public int rank
    {
        get { return position; }
    }
    //是否在赛道内
    public bool isValid
    {
        // Setting isValid writes the inverted value into outside.
        get { return !outside; }
        set { outside = !value; }
    }
    public bool wrongWay
    {
        // This reads the same flag as isValid, without the inversion.
        get { return outside; }
    }
    //本圈已跑的距离
    public float lapProgress
    {
        get { return distance; }
        set { distance = value; }
    }
    public float lapDistance
    {
        get { return distance; }
    }
    public float mydistance
    {
        get { return totalDistance; }
    }
    public int crnewlapindex
    {
        get { return lapCount; }
    }
    #endregion

}
