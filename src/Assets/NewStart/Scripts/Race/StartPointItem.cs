/*
 * Draws a start-point icon at this object's position in the scene view.
 */
using UnityEngine;

public class StartPointItem : MonoBehaviour {

    void OnDrawGizmos()
    {
        Gizmos.DrawIcon(transform.position, "icon_startpoint.tif", false);
    }
	
}
