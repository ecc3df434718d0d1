/*
 * Holds per-waypoint track and AI data plus alias properties. pos and wayPoint return ps,
 * widthLeft and maxSteerFactor return shoulderWidth, and wayWidthOffsetLeft and minSteerFactor
 * return roadWidth. len reads length, and totalDistance both reads and writes it.
 */
using UnityEngine;

public class WayPointItem : ItemBase
{
    public float progress;   //在赛道上的进度值
    public float length;           //路点总长度
    public float distanceToNext;  //到下一个路点的距离
    public float progressInCurrent = 0f;//在一个WayPoint内走过的距离
    public Transform transform;
    [SerializeField]
    public bool SeperatedWiders = true;    //是否开启随赛道远近的变大变小 20150310
    public float widerUnitA = 2f;        // 单位 A-前  B-后
    public float widerUnitB = 2f;   
    public Transform ps;             //RaceWay缓存的路点Transform
    public float lookAtAngle;        //与前一个路点的朝向夹角
    public float roadWidth;          //路点左侧的宽度
    public float shoulderWidth;      //路点右侧的宽度
    public float steerBias;          //AI在此路点偏向的一侧
    public float brakeSpeed;         //AI超过此速度时刹车
    public float handBrakeSpeed;     //AI超过此速度时手刹
    public Transform pos { get { return ps; } }
    public Transform wayPoint { get { return ps; } }
    public float widthLeft { get { return shoulderWidth; } }
    public float wayWidthOffsetLeft { get { return roadWidth; } }
    public float totalDistance { get { return length; } set { length = value; } }
    public float len { get { return length; } }
    public float minSteerFactor { get { return roadWidth; } }
    public float maxSteerFactor { get { return shoulderWidth; } }
}
