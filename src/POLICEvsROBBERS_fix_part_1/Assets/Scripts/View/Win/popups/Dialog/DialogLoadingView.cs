/*
 * Loading dialog view whose Init puts the given text into its content label.
 */
using UnityEngine;

public class DialogLoadingView : AbstractView
{
    public UILabel _Content;

    // 车库视图的停用和恢复由DialogLoadingController处理
    public void Init(CommonController delClose, string loadingText)
    {
        this._Content.text = loadingText;
    }
}
