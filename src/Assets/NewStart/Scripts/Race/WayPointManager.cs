/*
 * Holds the loop flag and spawn points; Unity adds a SplineInterpolator if one is missing.
 */
using UnityEngine;

//路点管理器
[RequireComponent(typeof(SplineInterpolator))]
public class WayPointManager : MonoBehaviour
{
    public bool loop = true;
    public SpawPointManager spawpoints;
}
