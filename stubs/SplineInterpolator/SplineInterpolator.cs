// Stand-in for the Unify Community wiki's Spline Controller script SplineInterpolator (a component that moves an object
// along a spline of nodes): not the vendor's script, only what the game's scripts use of it. The game only requires it
// on its waypoint container (WayPointManager); none of its members are called, so it holds none.
using UnityEngine;

public class SplineInterpolator : MonoBehaviour
{
}
