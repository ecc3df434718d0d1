/*
 * Base for a race track built from numbered waypoint children. CreateWay picks the forward or
 * reverse container and lap planes from the config, then builds a LoopWay for looping tracks or a
 * SingleWay otherwise. The constructor places the start lap marker, sorts the waypoints by numeric
 * name and calls the virtual InitWaypointInformation, which fills in cumulative distances, road
 * width and road length. Because that call is made from the base constructor, subclass overrides
 * run before the subclass constructor body. GetPositionBetween turns a track distance and lane
 * into a world position, which subclasses use to place traffic.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class RaceWay {
    static Vector2 PositionBetween = Vector2.zero;

    const int WayPointNeighbour = 10;
    /// <summary>
    /// Marker prefabs by index: 0 is placed at construction, the lap count is used while racing,
    /// and 3 is used for the final lap and the reverse plane.
    /// </summary>
    static readonly string[] lapPlanes = new string[] { "Prefab/Font/Start", "Prefab/Font/Lap2", "Prefab/Font/Lap3", "Prefab/Font/Finish" };

    //***********createfactory
    static public RaceWay CreateWay(RaceConfig config, RaceResource res) {
        Transform waypointContainer = null;
        GameObject lapPlane = null;
        GameObject lapPlaneReverse = null;
        if (config.roadDirection == RaceConst.RoadDirection.Positive) {
            waypointContainer = res.waypointContainer;
            lapPlane = res.lapPlane;
            lapPlaneReverse = res.lapPlaneReverse;
        } else {
            lapPlane = res.lapPlaneReverse;
            waypointContainer = res.waypointContainerReverse;
            lapPlaneReverse = res.lapPlane;
        }
        waypointContainer.gameObject.SetActive(true);
        WayPointManager manager = waypointContainer.gameObject.GetComponent<WayPointManager>();
        if (manager.loop)
        {
            // config.lapCount is passed as the carCount parameter and ends up stored in
            // mTrafficCarNum.
            return new LoopWay(waypointContainer, lapPlane, config.lapCount, manager.spawpoints);
        }
        else
        {
            // An open track also marks its far end: the other plane is turned to face back, moved
            // 2 units along its new forward and given the index-3 marker.
            lapPlaneReverse.SetActive(true);
            lapPlaneReverse.transform.Rotate(0, 180, 0);
            lapPlaneReverse.transform.position += lapPlaneReverse.transform.forward * 2;
            CreateLap(lapPlaneReverse.transform, 3);

            return new SingleWay(waypointContainer, lapPlane, config.lapCount, manager.spawpoints);
        }
        
    }

    protected void CaculateWaypointInformation(WayPointItem waypoint, WayPointItem waypointBefore) {
        waypoint.ps = waypoint.transform;
        waypoint.totalDistance = waypointBefore.totalDistance + Vector3.Distance(waypoint.ps.position, waypointBefore.ps.position);
        // lookAtAngle is the unsigned angle between the two headings, signed by the cross
        // product's y. It is positive for a clockwise turn seen from above, and Mathf.Sign treats
        // zero as positive.
        waypoint.lookAtAngle = Vector3.Angle(waypointBefore.ps.forward, waypoint.ps.forward) * Mathf.Sign(Vector3.Cross(waypointBefore.ps.forward, waypoint.ps.forward).y);
    }


    private WayPointItem[] CalculateWaypoints() {
        List<WayPointItem> list = new List<Component>(road.GetComponentsInChildren(typeof(WayPointItem))).ConvertAll<WayPointItem>(
                (l) => (WayPointItem)l
        );
        // Sorts by integer value so that "10" follows "9". Every waypoint name must parse as an
        // integer, or Convert.ToInt32 throws.
        list.Sort((a, b) => System.Convert.ToInt32(a.name).CompareTo(System.Convert.ToInt32(b.name)));
        return list.ToArray();
    }

    virtual protected void InitWaypointInformation() { }

    //**********end createfactory
    public RaceWay(Transform t, GameObject lapPlaneObj, int carCount, SpawPointManager spawPoint) {
        lapPlaneObj.SetActive(true);
        lapPlane = lapPlaneObj;
        // _lapPlane starts at 0 to match this index-0 marker, so UpdateLapPlane(0) creates no new
        // one.
        currentLapPlane = CreateLap(lapPlane.transform, 0);
        road = t;
        mWaypoints = CalculateWaypoints();
        pointCount = waypoints.Length;
        spawpoints = spawPoint;
        // Must run after waypoints and pointCount are set, and mStartWP reads the ps value it
        // assigns.
        InitWaypointInformation();
        mStartWP = waypoints[0].ps;
        mTrafficCarNum = carCount;
    }
    public Vector3 GetStartPosition(int l, int index) {
        // The l argument is unused; only the spawn point index selects the position.
        return spawpoints.points[index].position;
    }
    public float roadWidth {
        get {
            return this.mRoadWidth;
        }
    }
    public float roadDistance {
        get {
            return this.mRoadDistance;
        }
    }
    public Transform startWP {
        get {
            return this.mStartWP;
        }
    }
    public Transform dumy { get { return startWP; } }
    public float distance { get { return roadDistance; } }
    public float totalDistance { get { return roadDistance; } }
    public float lapLength { get { return roadDistance; } }
    public int wayPointCount { get { return pointCount; } }
    public int rwCount { get { return lookBackWaypoint; } }
    public int raceSession { get { return watchCarWaypoint; } }
    public bool raceFinished;
    public WayPointItem[] waypoints {
        get {
            return this.mWaypoints;
        }
    }
    public WayPointItem GetWayPoint(int index) {
        return waypoints[index];
    }
    public int watchCarWaypoint = -1;
    public virtual float GetWaypointDistance(WayPointItem waypoint) {
        return waypoint.totalDistance;
    }

    public void UpdateLapPlane(int laps) {
        if (_lapPlane != laps) {
            _lapPlane = laps;
            if (currentLapPlane != null)
                MonoBehaviour.DestroyObject(currentLapPlane);

            // Below mTrafficCarNum the marker index equals the lap count; from there on it is 3.
            // With lapCount 3, laps 1 and 2 pick indices 1 and 2, and laps 3 picks index 3.
            currentLapPlane = CreateLap(lapPlane.transform, laps < mTrafficCarNum ? laps : 3);
        }
    }
    public void ShowLapPlane(bool visible) {
        // Hidden objects go to layer 31 and visible ones to layer 0; only the plane and its
        // current marker change layer.
        int layer = visible ? 0 : 31;
        lapPlane.layer = layer;
        if (currentLapPlane != null) currentLapPlane.layer = layer;
    }

    static private GameObject CreateLap(Transform lapPlane, int lapNum) {
        GameObject prefab = Resources.Load(lapPlanes[lapNum]) as GameObject;
        GameObject laps = MonoBehaviour.Instantiate(prefab, lapPlane.position, lapPlane.rotation) as GameObject;
        laps.transform.parent = lapPlane;
        laps.layer = lapPlane.gameObject.layer;
        return laps;
    }
    //override
    public virtual bool CalculateCurrentDistanceByCurrentWaypoint(WMCar_5 car) {
        return false;
    }
    public virtual void MoveNext(WMCar_5 car) {
    }
    public virtual int GetPrevWaypoint(WMCar_5 car) {
        return 0;
    }
    public virtual bool CalculateNextPosition(TrafficInfo lineInfo, WMCar car, int lineType) {
        Debug.Log("CalculateNextPosition:====");
        return false;
    }
    public virtual float DiffDistance(float a, float b) {
        return a - b;
    }

    //获取某个位置（x米）后，距离中线偏离n米的坐标

    public Vector3 GetPositionBetween(int pointA, int pointB, float distanct, int lineType, float count) {
        // The lateral offset along each waypoint's right axis is half of (shoulder minus road),
        // plus lineType times (shoulder + road - 4) times count. With road 20, shoulder 4,
        // lineType 1 and count 0.25, this gives -8 + 5 = -3, so the point sits 3 units to the
        // left.
        Vector3 posPositive = waypoints[pointA].ps.position + waypoints[pointA].ps.right * ((waypoints[pointA].shoulderWidth - waypoints[pointA].roadWidth) * 0.5f + lineType * (waypoints[pointA].shoulderWidth + waypoints[pointA].roadWidth - 4) * count);
        Vector3 posNegative = waypoints[pointB].ps.position + waypoints[pointB].ps.right * ((waypoints[pointB].shoulderWidth - waypoints[pointB].roadWidth) * 0.5f + lineType * (waypoints[pointB].shoulderWidth + waypoints[pointB].roadWidth - 4) * count);
        float lerpIndex;
        // Waypoint 0 is treated as distance zero because on a loop its totalDistance holds the lap
        // length.
        if (pointA == 0) {
            lerpIndex = distanct / waypoints[pointB].totalDistance;
        } else {
            lerpIndex = (distanct - waypoints[pointA].totalDistance) / (
              waypoints[pointB].totalDistance - waypoints[pointA].totalDistance
            );
        }
        // Vector3.Lerp clamps the factor to the range 0..1, so distances outside the segment stop
        // at its ends.
        return Vector3.Lerp(posPositive, posNegative, lerpIndex);
    }
    private GameObject currentLapPlane;
    private GameObject lapPlane;
    private Transform mStartWP;
    private Transform road;
    /// <summary>
    /// pointCount can be smaller than waypoints.Length, because SingleWay drops the last waypoint
    /// after init.
    /// </summary>
    public int pointCount;
    public float mRoadWidth;
    public float mRoadDistance;
    private int _lapPlane = 0;

    public WayPointItem[] mWaypoints;
    private SpawPointManager spawpoints;
    public int lookBackWaypoint = 1;
    public bool lookBack = true;
    private int mTrafficCarNum;
}
