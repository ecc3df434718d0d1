/*
 * A button with a text label that can grey out its text when disabled and restore it when enabled
 * again.
 */
using UnityEngine;

/**
 * 带文字的按钮
 */
public class LabelButtonWidget : AbstractWidget
{
    private static Color COLOR_DISABLED = Color.gray;

    public UILabel label;

    /// <summary>
    /// Holds the label colour saved before greying. isGray guards it so that a second Disabled call
    /// does not overwrite the saved colour with grey.
    /// </summary>
    private Color labelColor = Color.white;
    private bool isGray = false;

    //显示多语言文字
    public void SetLabel(int stringId) {
        SetLabel(i18n.GetString(stringId));
    }

    public void SetLabel(string text) {
        label.text = text;
    }

    public void SetLabelSize(int size) {
        label.fontSize = size;
    }

    //所有文字图片的深度一起调整
    public void AdjustDepth(int depth) {
        // Adds the offset to every widget under this button, including the label; two calls add it
        // twice.
        foreach (UIWidget widget in GetComponentsInChildren<UIWidget>()) {
            widget.depth += depth;
        }
    }

    /// <summary>
    /// Plain Disabled also greys the label.
    /// </summary>
    public override void Disabled() {
        Disabled(true);
    }

    /**
     * 设置按钮不可点击
     *
     * @param changeColor 是否同时把文字置灰
     */
    public void Disabled(bool changeColor) {
        base.Disabled();
        if (changeColor && !isGray) {
            labelColor = label.color;
            label.color = COLOR_DISABLED;
            isGray = true;
        }
    }

    public override void Enabled() {
        Enabled(true);
    }

    /**
     * 设置按钮可点击
     *
     * @param changeColor 是否同时恢复文字颜色
     */
    public void Enabled(bool changeColor) {
        base.Enabled();
        if (changeColor && isGray) {
            label.color = labelColor;
            isGray = false;
        }
    }

    //按钮还在界面上且显示着
    public bool visible {
        // Unity's overloaded equality treats a destroyed component as null, so a destroyed button
        // reads false instead of throwing.
        get { return null != this && gameObject.activeSelf; }
    }
}
