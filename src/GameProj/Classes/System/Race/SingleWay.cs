/*
 * Models an open track with a start and an end. Indices never wrap, moving past the final target
 * raises OnEndOfTheWay, and no traffic spawns beyond the road length. InitWaypointInformation runs
 * from the base constructor while pointCount still equals waypoints.Length; the constructor body
 * then removes the last waypoint from the count.
 */
using UnityEngine;

public class SingleWay : RaceWay {

    public SingleWay(Transform t, GameObject lapPlaneObj, int carCount, SpawPointManager spawPoint)
        : base(t, lapPlaneObj, carCount, spawPoint) {
        watchCarWaypoint = 0;
        pointCount--;
        // With 10 waypoints, pointCount becomes 9 and lookBackWaypoint becomes 8.
        lookBackWaypoint = pointCount - 1;
        lookBack = false;
    }

    protected override void InitWaypointInformation() {
        waypoints[0].ps = waypoints[0].transform;
        for (int i = 1; i < pointCount; i++) {
            CaculateWaypointInformation(waypoints[i], waypoints[i - 1]);
        }

        mRoadWidth = waypoints[0].roadWidth + waypoints[0].shoulderWidth;
        if (mRoadWidth > 30) {
            mRoadWidth = 30;
        }
        // The road length ends at the second-to-last waypoint, measured while pointCount still
        // counts every waypoint.
        mRoadDistance = waypoints[pointCount - 2].totalDistance;
        Debug.Log("roadWidth:" + roadWidth + ",distance:" + roadDistance);
    }

    public override void MoveNext(WMCar_5 car) {
        // targetWayPoint can reach pointCount itself; the call after that ends the route.
        if (car.targetWayPoint < pointCount) {
            car.targetWayPoint++;
            car.OnTargetWaypointChanged();
        } else {
            car.OnEndOfTheWay();
        }
    }

    public override int GetPrevWaypoint(WMCar_5 car) {
        if (car.wayPoint > 0) {
            return car.wayPoint - 1;
        } else {
            return car.wayPoint;
        }
    }
    public override bool CalculateNextPosition(TrafficInfo lineInfo, WMCar car, int lineType) {
        int newWPoint = car.closestWayPoint;
        float distance = car.point.distance + lineInfo.differenceDistance;
        // Spawn points past the end of the road are rejected, so no car is created there.
        if (distance > roadDistance) {
            return false;
        }
        lineInfo.currentWayPoint = pointCount - 1;
        for (int i = newWPoint; i < pointCount; i++) {
            if (waypoints[i].totalDistance >= distance) {
                newWPoint = i;
                lineInfo.currentWayPoint = i - 1;
                if (lineInfo.currentWayPoint < 0) {
                    // The segment start is clamped to waypoint 0 instead of wrapping.
                    lineInfo.currentWayPoint = 0;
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

}
