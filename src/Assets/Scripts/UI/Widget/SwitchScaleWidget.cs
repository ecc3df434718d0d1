/*
 * Animates the widget's scale with one reused TweenScale. It grows in on Start and shrinks to zero
 * on Out, optionally moving to a hide position at the same time. With IsEnable false, neither
 * animation runs.
 */
using UnityEngine;

/**
 * 缩放出现/消失的控件: 出现时从无放大到原尺寸, 移出时缩小消失
 */
public class SwitchScaleWidget : AbstractWidget
{
    public float duration = 0.2f;                   //缩放耗时(秒)

    public bool appliedSwitchScaleConfig = false;   //使用配置的缩放
    public Vector3 configScale = Vector3.zero;      //配置的起始缩放
    public Vector3 wideConfigScale = Vector3.one;   //配置的显示缩放(按分辨率缩放)

    public bool IsEnable = true;                    //false: 不做缩放动画
    /// <summary>
    /// Without a value, Out only shrinks in place.
    /// </summary>
    public Vector3? vectorHidePosition;             //消失时移向的位置

    public override void Start() {
        base.Start();
        if (!IsEnable) {
            return;
        }
        if (appliedSwitchScaleConfig) {
            ScaleTo(configScale, wideConfigScale);
        } else {
            // The current scale is read as the target before the tween resets the scale to zero,
            // so the widget grows back to the size it was placed with.
            ScaleTo(Vector3.zero, transform.localScale);
        }
    }

    //缩小消失, 有消失位置时同时移向该位置
    public void Out() {
        if (!IsEnable) {
            return;
        }
        // Shrinks from whatever scale it has now, even mid-grow.
        ScaleTo(transform.localScale, Vector3.zero);
        if (vectorHidePosition.HasValue) {
            // The position tween is reused if present, and given the same duration so the move and
            // the shrink end together.
            TweenPosition tween = GetComponent<TweenPosition>();
            if (null == tween) {
                tween = gameObject.AddComponent<TweenPosition>();
            }
            tween.from = transform.localPosition;
            tween.to = vectorHidePosition.Value;
            tween.duration = duration;
            tween.Reset();
        }
    }

    private void ScaleTo(Vector3 scaleFrom, Vector3 scaleTo) {
        // Reuses one TweenScale per object; Reset snaps the scale to scaleFrom and runs the tween
        // again.
        TweenScale tween = GetComponent<TweenScale>();
        if (null == tween) {
            tween = gameObject.AddComponent<TweenScale>();
        }
        tween.from = scaleFrom;
        tween.to = scaleTo;
        tween.duration = duration;
        tween.Reset();
    }
}
