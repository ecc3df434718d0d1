/*
 * At Start, lifts each spawn point 0.1 units along its own up axis, and shows their icons in the
 * editor when not playing.
 */
using UnityEngine;

public class SpawPointManager : MonoBehaviour
{
    public Transform[] points;

    void Start()
    {
        foreach (Transform p in points)
        {
            p.position += p.up * 0.1f;
        }
    }

    void OnDrawGizmos()
    {
        if (!Application.isPlaying)
        {
            for (int i = 0; i < points.Length; i++)
            {
                Gizmos.DrawIcon(points[i].position, "icon_spawnpoint.tif", false);
            }
        }
    }
}
