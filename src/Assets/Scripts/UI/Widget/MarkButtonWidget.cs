/*
 * Extends the text button with a subtitle, an icon and a numeric badge that hides itself when the
 * count is zero.
 */
using UnityEngine;

/**
 * 带图标、副标题和角标数字的按钮
 */
public class MarkButtonWidget : LabelButtonWidget
{
    public UILabel labelSub;
    public UISprite icon;
    public GameObject mark;
    public UILabel markValue;

    public void SetLabelSub(int stringId) {
        SetLabelSub(i18n.GetString(stringId));
    }

    public void SetLabelSub(string text) {
        labelSub.text = text;
    }

    public void SetIcon(string spriteName) {
        icon.spriteName = spriteName;
    }

    //角标数字, 没有(<=0)时不显示角标
    public void SetMarkValue(int value) {
        // Zero and negative counts both hide the badge, and its old text is left untouched.
        if (value > 0) {
            mark.SetActive(true);
            markValue.text = value.ToString();
        } else {
            mark.SetActive(false);
        }
    }
}
