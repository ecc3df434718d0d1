/*
 * Editor marker for a prop spawn; its gizmo icon depends on whether propType is NITRO.
 */
using UnityEngine;

public class PropPointItem : ItemBase
{
  
    public RaceConst.PropItemType propType;

    void OnDrawGizmos()
    {
        if (propType == RaceConst.PropItemType.NITRO)
        {
            Gizmos.DrawIcon(transform.position, "btn_n2o_val.png", false);
        }
        else
        {
            Gizmos.DrawIcon(transform.position, "icon_racingline.tif", false);
        }
    
    }
    
}
