using UnityEngine;

/**
 * 连续进度条: 名称、数值和一条长度表示数值的进度条
 */
public class ProgressContinuousWidget : AbstractWidget
{
    public UILabel labelItem;
    public UILabel labelValue;
    public UISprite spriteBar;
    public int barLength = 160;     //进度条满格时的长度

    private float maxValue;

    /**
     * @param label 名称
     * @param max   进度条满格时的数值
     */
    public void Init(string label, float max) {
        SetLabelItem(label);
        maxValue = max;
    }

    public void SetLabelItem(string label) {
        labelItem.text = label;
    }

    /**
     * 进度条长度由调用者按数值算好
     *
     * @param value  长度对应的数值
     * @param length 进度条长度
     */
    public void ResetLength(float value, int length) {
        spriteBar.width = length;
    }

    //数值取整显示
    public void SetValue(float value) {
        SetValue(value, "{0:F0}");
    }

    public void SetValue(float value, string format) {
        labelValue.text = string.Format(format, value);
    }

    /**
     * 数值在基础值上增加, 显示两者之和, 进度条按满格数值(也加上基础值)算长度
     *
     * @param value     增加的数值
     * @param baseValue 基础值
     * @param format    显示格式
     */
    public void SetValue(float value, float baseValue, string format) {
        SetValue(baseValue + value, format);
        float percent = Mathf.Clamp01((baseValue + value) / (baseValue + maxValue));
        spriteBar.width = Mathf.RoundToInt(barLength * percent);
    }
}
