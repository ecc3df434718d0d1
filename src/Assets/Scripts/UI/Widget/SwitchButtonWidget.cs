/*
 * Toggle button whose state label shows textOn or textOff. Clicking flips the state and then calls
 * the matching delegate. Call InitLabel before the first toggle so the texts exist.
 */
using UnityEngine;

/**
 * 开关按钮: 显示当前状态(开/关), 点击切换并回调对应的处理
 */
public class SwitchButtonWidget : AbstractWidget
{
    public UILabel labelTitle;
    public UILabel labelState;

    private string textOn, textOff;
    private UIEventListener.VoidDelegate delOn, delOff;
    /// <summary>
    /// Starts off, so the first click turns it on.
    /// </summary>
    private bool isOn = false;

    public void InitLabel(string title, string on, string off) {
        labelTitle.text = title;
        textOn = on;
        textOff = off;
        labelState.text = isOn ? textOn : textOff;
    }

    public void InitDelegate(UIEventListener.VoidDelegate on, UIEventListener.VoidDelegate off) {
        delOn = on;
        delOff = off;
        // Registers its own handler, so the on and off delegates only run through OnSwitch.
        SetDelegate(OnSwitch);
    }

    /// <summary>
    /// Sets the state silently; neither delegate is called.
    /// </summary>
    public void TurnOn() {
        isOn = true;
        labelState.text = textOn;
    }

    public void TurnOff() {
        isOn = false;
        labelState.text = textOff;
    }

    /// <summary>
    /// The state and label change before the delegate runs, so the delegate sees the new state.
    /// </summary>
    private void OnSwitch(GameObject go) {
        if (isOn) {
            TurnOff();
            if (null != delOff) {
                delOff(go);
            }
        } else {
            TurnOn();
            if (null != delOn) {
                delOn(go);
            }
        }
    }
}
