/*
 * Marks a stretch of track of length distance that starts or ends at this point, turned into track
 * distances in Start. On a positive road the stretch begins here, measured from waypoint indexA.
 * Otherwise it ends here, measured from waypoint indexB. distanceA and distanceB expose the start
 * and end values.
 */
using UnityEngine;

public class TrafficPoint : ItemBase
{
    //eg:TrafficPoint恰好位于WayPointItem A对应地面上时，TrafficPoint对应的生成距离表示的 “TrafficPoint与编号为A的WayPointItem的路程距离为：distance”
    public int indexA;//WayPointItem 的索引
    public int indexB; //两种情况，道路方向与Traffic方向一致时，TrafficPoint的坐标位于WayPointItem[indexA]之后的赛道上
                        //当道路方向与Traffic方向相反时,TrafficPoint的坐标位于WayPointItem[indexB]之前的赛道上
    public float DirCorrect; //对应WayPointItem的真实路程
    public float CorrectDist;
    public int distance = 500;
    public float distanceA { get { return DirCorrect; } }
    public float distanceB { get { return CorrectDist; } }

    void Start()
    {
        if (RaceManager.levelConfig.roadDirection == RaceConst.RoadDirection.Positive)
        {
            WayPointItem rwpi = RaceManager.instance.wayPointManager.GetWayPoint(indexA);
            Vector3 v1 = rwpi.transform.InverseTransformPoint(transform.position);
            // Local z offset plus the waypoint's length, except for waypoint 0; e.g. 1200 with
            // distance 500 gives a stretch from 1200 to 1700.
            DirCorrect = indexA == 0 ? v1.z : (rwpi.length + v1.z);
            CorrectDist = DirCorrect + distance;
        }
        else
        {
            WayPointItem rwpi = RaceManager.instance.wayPointManager.GetWayPoint(indexB);
            Vector3 v1 = rwpi.transform.InverseTransformPoint(transform.position);
            CorrectDist = indexB == 0 ? v1.z : (rwpi.length + v1.z);
            // Here the point is the end, so 1200 gives a stretch from 700 to 1200.
            DirCorrect = CorrectDist - distance;
        }

        Debug.Log("Traffice point distance:" + DirCorrect +" => "+ CorrectDist);
    }

    void OnDrawGizmos()
    {
        if (!Application.isPlaying)
        {
            Gizmos.DrawIcon(transform.position, "icon_distancepoint.tif", false);
            Gizmos.color = Color.yellow;
            // The yellow line previews the stretch along forward.
            Gizmos.DrawLine(transform.position, transform.position + transform.forward * distance);
        }
    }
}
