/*
 * Spawns and culls traffic in two lanes while the race is running. SetPosibility must run first:
 * it builds the lanes from the level's lane count and turns the five per-type probabilities into
 * cumulative thresholds. Each frame, Update sets every lane's aggression from whether the point
 * 300 ahead of the watched car lies in a TrafficPoint region. Lanes whose timer fires then cull
 * far cars and may spawn one. CreateTrafficCar asks the race way for a lane position, drops it
 * onto the ground by raycast, picks a weighted car type and adds the car to the lane.
 */
using UnityEngine;

public class TrafficManager : MonoBehaviour {

    public TrafficInfo[] trafficLines;
    public const int OilTanker_index = 0;
    public const int CashTruck_index = 1;
    public const int FamilyCar_index = 2;
    public const int Taxi_index = 3;
    public const int Truck_index = 4;
    public const int CarType_count = 5;
    /// <summary>
    /// Engine parameters per car type, indexed the same way as the *_index constants and
    /// trafficCarNames.
    /// </summary>
    static public WMCar_EngineData[] engineDatas = new WMCar_EngineData[]{
         new WMCar_EngineData(800, 7500, 366f, 4500, 217f, 6500,   1, 50, 50, 1500, 1), //石油罐车
         new WMCar_EngineData(800, 8800, 430f, 6000, 309f, 7800,   1, 50, 50, 1000, 1),
         new WMCar_EngineData(800, 8800, 430f, 6000, 309f, 7800,   1, 50, 50, 1000, 1),
         new WMCar_EngineData(800, 8800, 430f, 6000, 309f, 7800,   1, 50, 50, 1000, 1),
         new WMCar_EngineData(800, 8800, 430f, 6000, 309f, 7800,   1, 50, 50, 1000, 1)
    };

    static public readonly string[] trafficCarNames = new string[]{
       "OilTanker",
       "CashTrunk",
       "FamilyCar",
       "Taxi",
       "Truck",
    };

    //下面5种交通车辆的概率
    private float[] carTypePosibilities = new float[5];
    private WMCar playerCar;
    private RaceManager race;
    private TrafficPoint[] aggressiveRegion;
    void Start() {
        race = RaceManager.instance;
        playerCar = race.GetWatchCar();
        // Each child TrafficPoint defines a stretch of track between distanceA and distanceB.
        aggressiveRegion = gameObject.GetComponentsInChildren<TrafficPoint>();
    }
    void Update() {
        if (race.raceStatus != RaceStatus.Racing) {
            return;
        }
        float deltaTime = Time.deltaTime;
        // The region test uses currentDistance, while lane spawning and culling use
        // point.distance.
        bool isAgressive = CheckInAgressiveRegion(playerCar.currentDistance + 300);
        for (int i = 0; i < trafficLines.Length; i++) {
            TrafficInfo line = trafficLines[i];
            line.StartAgressiveTraffic(isAgressive);
            if (line.NeedRefresh(deltaTime)) {
                line.DestroyInvisableCars(playerCar.point.distance, race.currentWay.roadDistance);
                if (line.CouldCreateCar(playerCar.point.distance, race.currentWay.roadDistance)) {
                    CreateTrafficCar(line);
                }

            }
        }
    }
    public void EnableMoreAgressive(bool enable) {
        for (int i = 0; i < trafficLines.Length; i++) {
            TrafficInfo line = trafficLines[i];
            line.EnableMoreAgressive(enable);
        }
    }
    //***********************startup
    //*************************************
    //*************************************

    public void StopTraffic(bool stop) {
        // Disabling the component stops Update, so no lane refreshes until it is enabled again.
        this.enabled = !stop;
    }
    //***********************features
    public bool CheckInAgressiveRegion(float distance) {
        for (int i = 0; i < aggressiveRegion.Length; i++) {
            // Both bounds are exclusive.
            if (distance > aggressiveRegion[i].distanceA && distance < aggressiveRegion[i].distanceB) {
                return true;
            }
        }
        return false;
    }
    //***********************reset
    //*************************************
    public void Reset() {
        for (int i = 0; i < trafficLines.Length; i++) {
            TrafficInfo line = trafficLines[i];
            line.Reset();
        }
    }
    //***********************setup
    public void SetPosibility(PropCarInfo posibility) {
        // There are always two lanes. Their indices -1 and 1 also serve as the lineType sign that
        // puts each lane on its own side of the waypoint line.
        trafficLines = new TrafficInfo[2];
        if (RaceManager.levelConfig.trafficLineNum == 2) {
            trafficLines[0] = new TrafficInfo(-1, 200, 100, posibility.maxCount, false);

            trafficLines[1] = new TrafficInfo(1, 200, 100, posibility.maxCount, false);
        } else if (RaceManager.levelConfig.trafficLineNum == 4) {
            trafficLines[0] = new TrafficInfo(-1, 200, 100, posibility.maxCount, true);

            trafficLines[1] = new TrafficInfo(1, 200, 100, posibility.maxCount, true);
        } else {
            // Any other lane count gives one lane with wider spacing (300/200), twice the interval
            // and turned-around cars, plus one normal lane.
            trafficLines[0] = new TrafficInfo(-1, 300, 200, posibility.maxCount * 2, true);
            trafficLines[1] = new TrafficInfo(1, 200, 100, posibility.maxCount, false);
        }

        this.carTypePosibilities[0] = posibility.Posibility_0;
        this.carTypePosibilities[1] = posibility.Posibility_1;
        this.carTypePosibilities[2] = posibility.Posibility_2;
        this.carTypePosibilities[3] = posibility.Posibility_3;
        this.carTypePosibilities[4] = posibility.Posibility_4;

        //********
        for (int i = 1; i < 5; i++) {
            // Running sum: for example, 0.2, 0.3, 0.1, 0.2, 0.2 becomes 0.2, 0.5, 0.6, 0.8, 1.0.
            carTypePosibilities[i] = carTypePosibilities[i - 1] + carTypePosibilities[i];
        }
    }


    //创建一辆两侧的交通车 放在最后
    void CreateTrafficCar(TrafficInfo info) {
        if (!race.currentWay.CalculateNextPosition(info, playerCar, info.index)) {
            return;
        }

        // The point is raised 5 units, then cast down up to 100 units against layer mask 2048; if
        // nothing is hit, no car is created.
        info.position.y += 5;
        RaycastHit hit;
        if (Physics.Raycast(info.position, -Vector3.up, out hit, 100, 2048)) {
            info.position = hit.point;
        } else {
            Debug.Log(" =============== CreateTrafficCar ======hit a car=====");
            return;
        }
        TCar car = null;
        int type = CaculateCarType();
        GameObject carObj = CarFacotry.CreateTrafficCar(trafficCarNames[type], info.position, info.rotation);

        // Lanes flagged isDirectionToWatchCar turn the car 180 degrees and use TCar_R.
        if (info.isDirectionToWatchCar) {
            carObj.transform.Rotate(0, 180, 0);
            car = carObj.AddComponent<TCar_R>();
        } else {
            car = carObj.AddComponent<TCar>();
        }
        carObj.name = info.carName;
        car.Setup(type, race, engineDatas[type], info);
        info.AddCar(car);
    }

    int CaculateCarType() {
        float v = UnityEngine.Random.value;
        for (int i = 0; i < carTypePosibilities.Length; i++) {
            // With thresholds 0.2, 0.5, 0.6, 0.8, 1.0, v = 0.55 picks type 2; any v at or above
            // the last threshold falls back to type 0.
            if (v < carTypePosibilities[i]) {
                return i;
            }
        }
        return 0;
    }

    public int CaculateNearCars(WMCar car, float distance) {
        int count = 0;
        // Compares squared lengths, so the radius is squared once: 10 becomes 100.
        distance *= distance;
        for (int i = 0; i < trafficLines.Length; i++) {
            for (int j = 0; j < TrafficInfo.MAX_CAR; j++) {
                // Scans all MAX_CAR slots; empty slots are null and are skipped.
                TCar c = trafficLines[i].cars[j];
                if (c != null && (c.cachedTransform.position - car.cachedTransform.position).sqrMagnitude < distance) {
                    count++;
                }
            }
        }

        return count;
    }
}
