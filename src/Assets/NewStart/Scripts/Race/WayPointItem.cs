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
}
