/*
 * Simple title bar: sets the title text and hands the back delegate to its button.
 */
using UnityEngine;

/**
 * 普通标题栏: 标题和返回按钮
 */
public class TitleBarNormalWidget : AbstractWidget
{
    public UILabel title;
    public ImageButtonWidget btnBack;

    public void SetTitle(string text) {
        title.text = text;
    }

    public void SetDelBack(UIEventListener.VoidDelegate del) {
        btnBack.SetDelegate(del);
    }
}
