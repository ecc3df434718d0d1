/*
 * Sets the particle's position and draw order each frame, after other updates. It destroys itself
 * as soon as owner is gone.
 */
using UnityEngine;

/**
 * 界面上的粒子光效: 跟随目标位置, 显示在控件之上, 所属物体删除时一起删除
 */
public class ParticleWidget : AbstractWidget
{
    public GameObject owner;        //光效所属的物体
    public Transform target;        //光效跟随的位置
    public Vector3 offset;          //相对目标的偏移
    public UIWidget widget;         //光效显示在该控件之上

    /// <summary>
    /// Overrides the base Start with an empty body, so the base start-up does not run for this
    /// widget.
    /// </summary>
    public override void Start() {
    }

    void LateUpdate() {
        if (null == owner) {
            Destroy(gameObject);
            return;
        }
        if (null != target) {
            transform.position = target.position;
            // Snaps to the target's world position, then adds offset in local space.
            transform.localPosition += offset;
        }
        if (null != widget && null != widget.drawCall) {
            foreach (Renderer rend in GetComponentsInChildren<Renderer>()) {
                if (null != rend.sharedMaterial) {
                    // One queue above the widget's draw call puts the particles in front of that
                    // widget.
                    rend.sharedMaterial.renderQueue = widget.drawCall.renderQueue + 1;
                }
            }
        }
    }
}
