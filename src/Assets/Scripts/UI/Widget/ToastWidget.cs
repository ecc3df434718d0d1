/*
 * Shows a text message that fades out and then removes itself. Toast creates the object and its
 * label. Start then schedules the fade and the removal on the same timeline.
 */
using UnityEngine;

/**
 * 提示文字: 显示一段时间后淡出并删除
 */
public class ToastWidget : AbstractWidget
{
    public const float SHOW_TIME = 1.5f;    //完全显示的时间(秒)
    public const float FADE_TIME = 0.5f;    //淡出的时间(秒)
    private const int DEPTH = 100;

    public UILabel label;

    public override void Start() {
        base.Start();
        // The label stays fully visible for 1.5 s and then fades over 0.5 s.
        TweenAlpha tween = label.gameObject.AddComponent<TweenAlpha>();
        tween.from = 1f;
        tween.to = 0f;
        tween.delay = SHOW_TIME;
        tween.duration = FADE_TIME;
        // Calls Remove by name when the fade ends, at 2 s.
        Invoke("Remove", SHOW_TIME + FADE_TIME);
    }

    /**
     * 在界面根节点上显示提示
     *
     * @return 提示显示的总时间
     */
    public static float Toast(string text) {
        return Toast(GameObject.FindGameObjectWithTag("PanelRoot"), text);
    }

    /// <summary>
    /// Start runs later, before the first Update, so the label assigned below is ready when it is
    /// needed. Returns 2 s, the toast's full lifetime.
    /// </summary>
    public static float Toast(GameObject parent, string text) {
        GameObject go = NGUITools.AddChild(parent);
        go.name = "Toast";
        ToastWidget toast = go.AddComponent<ToastWidget>();
        toast.label = NGUITools.AddWidget<UILabel>(go);
        toast.label.depth = DEPTH;
        toast.label.overflowMethod = UILabel.Overflow.ResizeFreely;
        toast.label.text = text;
        return SHOW_TIME + FADE_TIME;
    }
}
