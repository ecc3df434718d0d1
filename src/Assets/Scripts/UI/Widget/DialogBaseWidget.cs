/*
 * Dialog backdrop widget whose SetTitle writes the given text into its assigned title label.
 */
using UnityEngine;

/**
 * 对话框底板: 标题
 */
public class DialogBaseWidget : AbstractWidget
{
    public UILabel title;

    public void SetTitle(string text) {
        title.text = text;
    }
}
