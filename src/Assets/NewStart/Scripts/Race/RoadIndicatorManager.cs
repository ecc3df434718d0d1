/*
 * At Start, turns every direct child 180° about Y when the level's road direction differs from
 * defaultDirection.
 */
using UnityEngine;

public class RoadIndicatorManager : MonoBehaviour
{
    public RaceConst.RoadDirection defaultDirection;

    void Start()
    {
        if(RaceManager.levelConfig.roadDirection == defaultDirection)
        {
            return;
        }
        Transform trans = this.transform;
        for(int i=0;i<trans.childCount;i++)
        {
           Transform child = trans.GetChild(i);
           child.Rotate(0,180f,0f);
        }
    }
}
