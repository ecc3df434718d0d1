/*
 * Represents one traffic lane around the player. It holds up to MAX_CAR cars packed at the front
 * of the cars array, a countdown that decides when to try spawning, and spacing rules scaled by an
 * aggression factor. TrafficManager calls NeedRefresh each frame; when the countdown fires it
 * culls cars through DestroyInvisableCars and checks CouldCreateCar. The race way then fills in
 * position, rotation and currentWayPoint before AddCar is called. Despite their names,
 * currentDistance is that countdown in seconds and deltaTime is the factor chosen by
 * StartAgressiveTraffic.
 */
using UnityEngine;

public class TrafficInfo {
    public const int MAX_CAR = 5;
    public const float CAR_LENGTH = 100;
    public const float DISTANCE_BEHIND = 20;
    float independentDistance = 0.25f;

    public TCar[] cars = new TCar[MAX_CAR];
    public int carCount;
    private int mIndex;
    private float differentDistanceFront;
    private float differentDistanceBehind;
    private float intervalTime;

    public Vector3 position;
    public Quaternion rotation;
    private float currentDistance;
    public int currentWayPoint;
    private int carNumber;
    private float deltaTime = 1;
    private bool lineDirection;

    private bool isMoreAgressive;
    private float agressiveLevel;
    private float passiveLevel;

    public TrafficInfo(int index, float differenceFront, float differenceBehind, float interval, bool direction) {
        this.mIndex = index;
        this.differentDistanceFront = differenceFront;
        this.differentDistanceBehind = differenceBehind;
        this.intervalTime = interval;
        // The first countdown lies between half an interval and one full interval.
        this.currentDistance = interval * (1 + Random.value) * 0.5f;
        this.lineDirection = direction;
        passiveLevel = RaceManager.levelConfig.IsMountainRoad() ? 0.4f : 0.2f;
        agressiveLevel = RaceManager.levelConfig.IsWideRoad() ? 0.8f : 1.0f;
    }
    public void Reset() {
        for (int i = 0; i < carCount; i++) {
            MonoBehaviour.Destroy(cars[i].gameObject);
            cars[i] = null;
        }
        carCount = 0;
        carNumber = 0;
    }
    public string carName {
        get {
            // Each read advances carNumber, so every name is unique until Reset.
            return "TCar_" + independentDistance + "_" + (carNumber++);
        }
    }
    public void StartAgressiveTraffic(bool isStart) {
        if (isStart) {
            // true selects passiveLevel (0.4 or 0.2), a smaller factor that shortens spawn
            // intervals and spacing; false selects 0.8 or 1.0.
            deltaTime = passiveLevel;
        } else {
            deltaTime = agressiveLevel;
        }
    }
    float agressiveDegree {
        get {
            float level = isMoreAgressive ? 0.1f : deltaTime;
            return level;
        }
    }

    public void EnableMoreAgressive(bool isMore) {
        this.isMoreAgressive = isMore;
        // Also forces the next spawn attempt to happen within 3 seconds.
        currentDistance = 3;
    }

    public bool NeedRefresh(float deltaTime) {
        currentDistance -= deltaTime;
        if (currentDistance < 0) {
            // Example: interval 4, random 0.5 and factor 0.2 give 4 × 1.5 × 0.2 × 0.5 = 0.6 s.
            currentDistance = intervalTime * (1 + Random.value) * agressiveDegree * 0.5f;
            return true;
        }
        return false;
    }


    public bool CouldCreateCar(float current, float roadDistance) {
        if (carCount >= MAX_CAR) {
            return false;
        }

        // The candidate spawn point lies differentDistanceFront ahead of the player, wrapped once
        // past roadDistance.
        current += differentDistanceFront;
        if (current > roadDistance) {
            current -= roadDistance;
        }

        for (int i = 0; i < carCount; i++) {
            float dis = RaceManager.instance.currentWay.DiffDistance(current, cars[i].currentDistance);
            // Rejects the spawn if any car is within differentDistanceBehind × factor, for example
            // 100 m at factor 1 or 10 m when the lane is more aggressive.
            if (Mathf.Abs(dis) < differentDistanceBehind * agressiveDegree) {
                return false;
            }
        }
        return true;
    }
    public void DestroyInvisableCars(float current, float roadDistance) {
        float dist = 0;
        for (int i = 0; i < carCount; i++) {
            if (!cars[i].mRenderer.activeSelf) {
                MonoBehaviour.Destroy(cars[i].gameObject);
                cars[i] = null;
                continue;
            }
            dist = RaceManager.instance.currentWay.DiffDistance(current, cars[i].currentDistance);
            // Keeps cars from differentDistanceFront + CAR_LENGTH ahead (300 for a front of 200)
            // to DISTANCE_BEHIND behind; all other cars are destroyed.
            if (dist < -(differentDistanceFront + CAR_LENGTH) || dist > DISTANCE_BEHIND) {
                MonoBehaviour.Destroy(cars[i].gameObject);
                cars[i] = null;
            }
        }
        RemoveNullCar();
    }

    private void RemoveNullCar() {
        int nextIndex = 0;
        for (int i = 0; i < carCount; i++) {
            if (cars[i] != null) {
                // Stable compaction: survivors are shifted down in order and their old slots are
                // nulled.
                if (nextIndex < i) {
                    cars[nextIndex] = cars[i];
                    cars[i] = null;
                }
                nextIndex++;
            }
        }
        carCount = nextIndex;
    }

    public void AddCar(TCar car) {
        // Expects carCount to be below MAX_CAR, which CouldCreateCar checks before a car is
        // created.
        cars[carCount++] = car;
    }

    public float differenceDistance {
        get {
            // Uses the integer Random.Range, so the jitter is a whole number from -50 to 49.
            return differentDistanceFront + Random.Range(-50, 50);
        }
    }

    //创建车辆的位置距离该车道中线的偏离时，两车道之间的垂线比例
    public float positionRatio {
        get {
            return independentDistance;
        }
    }

    public float GeneratePosition() {
        if (agressiveDegree < 0.9f) {
            // Below 0.9 the ratio is 0.06, 0.12, 0.18 or 0.24; otherwise it is 0.25. The value is
            // kept for positionRatio and carName.
            independentDistance = Random.Range(1, 5) * 0.06f;
        } else {
            independentDistance = 0.25f;
        }
        return independentDistance;
    }

    public int index {
        get {
            return this.mIndex;
        }
    }
    public int laneSide { get { return index; } }
    public float laneOffset { get { return positionRatio; } }
    public int wayPointIndex { get { return currentWayPoint; } }
    public bool isDirectionToWatchCar {
        get {
            return this.lineDirection;
        }
    }
}
