/*
 * Slides the widget between from, the hidden position, and to, the shown position, using one
 * reused TweenPosition. Start resolves both positions from the config or the screen ratio, then
 * optionally plays the slide-in. In, Out and UpdateMoveInPos all go through targetPosition.
 */
using UnityEngine;

/**
 * 移入移出的控件: 在 from(移出位置) 与 to(移入位置) 之间移动
 */
public class SwitchWidget : AbstractWidget
{
    public Vector3 from;                    //移出时所在的位置(也是界面创建时的位置)
    public Vector3 to;                      //移入后所在的位置
    public float moveInCost = 0.3f;         //移动一次的耗时(秒)
    public bool switchType = false;         //true: 出现时从 from 移入到 to (打开动画)

    public bool appliedSwitchConfig = false;    //使用配置的位置, 不按分辨率缩放
    public Vector3 configPosition;              //配置的移入位置
    public Vector3 wideConfigPosition;          //配置的移出位置(按分辨率缩放)

    /// <summary>
    /// Config positions take precedence and are used as given. Otherwise, when needAdapt is set,
    /// the stored positions are scaled.
    /// </summary>
    public override void Start() {
        base.Start();
        if (appliedSwitchConfig) {
            to = configPosition;
            from = wideConfigPosition;
        } else if (needAdapt) {
            // x scales by Constant.RADIO and y by Constant.RADIO_Y; z is kept.
            Vector3 scale = new Vector3(Constant.RADIO, Constant.RADIO_Y, 1);
            from = Vector3.Scale(from, scale);
            to = Vector3.Scale(to, scale);
        }
        if (switchType) {
            // Snaps to from first, so the opening slide always starts from the hidden position.
            transform.localPosition = from;
            In();
        }
    }

    //移入
    public void In() {
        targetPosition = to;
    }

    //移出
    public void Out() {
        targetPosition = from;
    }

    //移动到指定位置
    public Vector3 targetPosition {
        // Starts from the current local position, so a move that is interrupted continues from
        // where it stopped.
        set {
            TweenPosition tween = GetComponent<TweenPosition>();
            if (null == tween) {
                tween = gameObject.AddComponent<TweenPosition>();
            }
            tween.from = transform.localPosition;
            tween.to = value;
            tween.duration = moveInCost;
            tween.Reset();
        }
    }

    //移出位置相对移入位置的偏移
    public Vector3 offset {
        // For example, from (0, −200, 0) and to (0, 0, 0) give (0, −200, 0).
        get { return from - to; }
    }

    //换一个移出位置, 并移出到那里
    public Vector3 UpdateMoveInPos {
        // Replaces the hidden position and slides there at once.
        set {
            from = value;
            Out();
        }
    }

    public Vector3 vectorFrom { get { return from; } }
    public Vector3 bottomPosition { get { return from; } }
    public Vector3 in_position { get { return from; } }
    public Vector3 MoveInPos { get { return from; } }
}
