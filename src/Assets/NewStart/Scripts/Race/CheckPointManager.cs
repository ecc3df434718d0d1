/*
 * Runs a checkpoint time limit for the race. progress is a countdown in seconds that Update drains
 * while racing, and each call to NextCheckPoint adds progressPerLap to it; once it drops below -2
 * the race ends through RaceManager.Finished(1). The checkpoint colliders under this object are
 * sorted by their numeric names, in reverse on a non-positive road, and only the next one is put
 * on layer 28 while the others sit on layer 4. On multi-lap levels an extra end marker at waypoint
 * 0 is switched per lap.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class CheckPointManager : MonoBehaviour
{
    public GameObject prefabCheckpoint;
    public float progressPerLap;
    BoxCollider[] items;

    int itemIndex;//下一个到达的CheckPoint的ID
    /// <summary>
    /// Countdown in seconds, starting at -1 until Reset gives it the starting budget.
    /// </summary>
    float progress = -1f;
    /// <summary>
    /// Value of progress from just before the last checkpoint bonus; -1 or less means nothing is
    /// held.
    /// </summary>
    private float tempProgress;
    GameObject RealEndItem;//放在第一和最后一个checkpoint处，

    void Start()
    {
        items = GetItems();
        if (RaceConst.IsNoob)
        {
            // Beginner budget: 27 seconds are reserved for the start in Reset and the rest is
            // split over every checkpoint of every lap; e.g. distance 267, 1 lap, 4 checkpoints
            // gives 60 each, and 27 + 4 × 60 = 267.
            progressPerLap = (RaceManager.levelConfig.distance - 27f) / (RaceManager.levelConfig.lapCount * items.Length);
        }
        else
        {
            // Otherwise the distance is split into lapCount × (checkpoints + 1) + 1 shares; e.g.
            // distance 300, 2 laps, 4 checkpoints gives 300 / 11 ≈ 27.3 seconds per share.
            progressPerLap = (float)RaceManager.levelConfig.distance / (RaceManager.levelConfig.lapCount * (items.Length + 1) + 1);
        }

        for (int i = 0; i < items.Length; i++)
        {
            GameObject check = Instantiate(prefabCheckpoint, items[i].transform.position, items[i].transform.rotation) as GameObject;
            check.transform.parent = items[i].transform;
            if (RaceManager.levelConfig.roadDirection == RaceConst.RoadDirection.Positive)
            {
                check.transform.Rotate(0, 180, 0);
            }
            
        }
        // Reset must come after progressPerLap is computed, because the starting budget is derived
        // from it.
        Reset();
    }

    void Update()
    {
        if (RaceManager.instance.raceStatus != RaceStatus.Racing)
        {
            return;
        }
     
        progress -= Time.deltaTime;

        // The race ends only once the countdown has run two seconds past zero.
        if (progress < -2f)
        {
            EndGame();
        }
    }

    void EndGame()
    {
        RaceManager.instance.Finished(1);
    }

    public void NextCheckPoint(bool newLap)
    {
        // Keeps the pre-bonus value so Progress reports it until NextCheckPointShow clears it.
        tempProgress = progress;
        progress += progressPerLap;
        // A new-lap call only grants time; the active checkpoint does not advance.
        if(!newLap)
        {
            ShowItem(itemIndex, false);
            itemIndex++;
            if (itemIndex >= items.Length)
            {
                if (RaceManager.levelConfig.lapCount>1)  //第一个结束点鱼开始不同
                {
                    // The end marker is built once, lazily, from the checkpoint prefab at waypoint
                    // 0 turned 180°, and its first child is the object whose layer is switched.
                    if (RealEndItem == null)
                    {
                        var startPos = RaceManager.instance.wayPointManager.GetWayPoint(0);
                        GameObject goItem = Instantiate(prefabCheckpoint, startPos.transform.position, startPos.transform.rotation) as GameObject;
                        goItem.transform.Rotate(0, 180, 0);
                        RealEndItem = goItem.transform.GetChild(0).gameObject;
                    }

                    // Before the final lap the marker goes to layer 8 and the lap plane is hidden;
                    // on the final lap it goes to layer 31 and the lap plane is shown.
                    if (RaceManager.instance.raceMode.iLap < RaceManager.levelConfig.lapCount - 1)
                    {
                        RealEndItem.layer = 8;
                        RaceManager.instance.wayPointManager.ShowLapPlane(false);
                    }
                    else
                    {
                        RealEndItem.layer = 31;
                        RaceManager.instance.wayPointManager.ShowLapPlane(true);
                    }
                }

                // Wrapping past the last checkpoint makes index 0 the next target for the new lap.
                itemIndex = 0;
            }
            
            ShowItem(itemIndex, true);
        }
    }

    public void NextCheckPointShow()
    {
        tempProgress = -1f;
    }

    //获取进度值
    public float Progress
    {
        get
        {
            // Returns the frozen pre-bonus value while one is held, otherwise the live countdown.
            if (tempProgress > 0)
            {
                return tempProgress;
            }
            else
            {
                return progress;
            }

        }
    }

    void ShowItem(int index, bool isShow)
    {
        // Does nothing while this object is inactive.
        if (gameObject.activeSelf)
        {
            GameObject obj = items[index].gameObject;
            obj.layer = isShow ? 28 : 4;
        }
    }


    public void Reset()
    {
        if (!gameObject.activeSelf)
        {
            return;
        }

        // Starting budget is 27 seconds for beginners, otherwise two shares of progressPerLap.
        progress = RaceConst.IsNoob ? 27f : (2f * progressPerLap);
        tempProgress = -1f;
        itemIndex = 0;
        ShowItem(itemIndex, true);
        for (int i = 1; i < items.Length; i++)
        {
            ShowItem(i, false);
        }
        // Returns the end marker and lap plane to their final-lap state.
        if (RealEndItem != null)
        {
            RealEndItem.layer = 31;
            RaceManager.instance.wayPointManager.ShowLapPlane(true);
        }
    }


    BoxCollider[] GetItems()
    {
        List<Component> items = new List<Component> (gameObject.GetComponentsInChildren(typeof(BoxCollider)));
        List<BoxCollider> colliders = items.ConvertAll(input => (BoxCollider)input);
        // A null levelConfig, as during the editor gizmo pass, sorts ascending like the positive
        // direction. Every collider name must parse as an integer, or Convert.ToInt32 throws.
        if (RaceManager.levelConfig == null || RaceManager.levelConfig.roadDirection == RaceConst.RoadDirection.Positive)
        {
            colliders.Sort(delegate(BoxCollider A, BoxCollider B) { return Convert.ToInt32(A.name).CompareTo(Convert.ToInt32(B.name)); });
        }
        else
        {
            colliders.Sort(delegate(BoxCollider A, BoxCollider B) { return Convert.ToInt32(B.name).CompareTo(Convert.ToInt32(A.name)); });
        }
        return colliders.ToArray();
    }

    /// <summary>
    /// Editor icons at each checkpoint, rebuilding the sorted list on every call.
    /// </summary>
    void OnDrawGizmos()
    {
        BoxCollider[] items = GetItems();
        for (int i = 0; i < items.Length; i++)
        {
            Gizmos.DrawIcon(items[i].transform.position, "icon_checkpoint.tif", false);
        }
    }
}
