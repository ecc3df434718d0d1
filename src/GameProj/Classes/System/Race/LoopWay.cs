/*
 * Models a closed-circuit track where the last waypoint links back to the first, so waypoint
 * indices and track distances wrap around. Waypoint 0 ends up holding the full lap length as its
 * totalDistance, which is why GetWaypointDistance and the base GetPositionBetween treat it as
 * distance zero.
 */
using UnityEngine;

public class LoopWay : RaceWay {

    public LoopWay(Transform t, GameObject lapPlaneObj, int carCount, SpawPointManager spawPoint)
        : base(t, lapPlaneObj, carCount, spawPoint) {
        watchCarWaypoint = -1;
        lookBackWaypoint = 0;
        lookBack = true;
    }

    protected override void InitWaypointInformation() {
        int length = waypoints.Length;
        waypoints[0].ps = waypoints[0].transform;
        for (int i = 1; i < length; i++) {
            CaculateWaypointInformation(waypoints[i], waypoints[i - 1]);
        }
        // This closing segment gives waypoint 0 the last waypoint's total plus the gap back to the
        // start, which is the lap length used as mRoadDistance.
        CaculateWaypointInformation(waypoints[0], waypoints[length - 1]);

        mRoadWidth = waypoints[0].roadWidth + waypoints[0].shoulderWidth;
        // Width is capped at 30; for example, road 24 plus shoulder 10 gives 34, which is stored
        // as 30.
        if (mRoadWidth > 30) {
            mRoadWidth = 30;
        }
        mRoadDistance = waypoints[0].totalDistance;
        Debug.Log("roadWidth:" + roadWidth + ",distance:" + roadDistance);
    }

    //是否需要计算车现在所在的位置
    public override bool CalculateCurrentDistanceByCurrentWaypoint(WMCar_5 car) {
        return car.wayPoint == 0 && car.localPos.z < 0.0f;
    }

    public override void MoveNext(WMCar_5 car) {
        if (++car.targetWayPoint >= pointCount) {
            car.targetWayPoint = 0;
        }
        car.OnTargetWaypointChanged();
    }

    public override int GetPrevWaypoint(WMCar_5 car) {
        if (car.wayPoint > 0) {
            return car.wayPoint - 1;
        } else {
            return pointCount - 1;
        }
    }
    public override bool CalculateNextPosition(TrafficInfo lineInfo, WMCar car, int lineType) {
        //init
        int newWPoint = car.closestWayPoint;
        float distance = car.point.distance + lineInfo.differenceDistance;

        // Wraps a spawn point that falls past the start line. With a 1000 m lap, 1100 becomes 100,
        // and the search starts at waypoint 1 because waypoint 0 holds the lap length.
        if (distance > roadDistance) {
            newWPoint = 1;
            distance -= roadDistance;
        }
        // If no waypoint lies far enough ahead, the segment starts at the last waypoint.
        lineInfo.currentWayPoint = pointCount - 1;
        //goal_waypoint:最近的下一站 Distance:该站点的距离
        for (int i = newWPoint; i < pointCount; i++) {
            if (waypoints[i].totalDistance >= distance) {
                newWPoint = i;
                lineInfo.currentWayPoint = i - 1;
                // A match on waypoint 0 means the segment runs from the last waypoint across the
                // seam.
                if (lineInfo.currentWayPoint < 0) {
                    lineInfo.currentWayPoint = pointCount - 1;
                }
                break;
            }
        }
        lineInfo.position = GetPositionBetween(
          lineInfo.currentWayPoint, newWPoint, distance, lineType, lineInfo.GeneratePosition()
        );
        lineInfo.rotation = waypoints[lineInfo.currentWayPoint].ps.rotation;

        return true;
    }

    public override float DiffDistance(float a, float b) {
        float d = a - b;
        // Returns the shortest signed gap around the loop. With a 1000 lap, 950 minus 50 gives
        // 900, which is folded to -100.
        if (d > roadDistance * 0.5f) {
            d -= roadDistance;
        } else if (d < -roadDistance * 0.5f) {
            d += roadDistance;
        }
        return d;
    }
    public override float GetWaypointDistance(WayPointItem waypoint) {
        if (waypoint == waypoints[0]) {
            return 0;
        }
        return waypoint.totalDistance;
    }
}
