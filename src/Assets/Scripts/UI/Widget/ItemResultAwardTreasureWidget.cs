using UnityEngine;

/**
 * 结算界面的宝箱: 未开启时显示提示(条件或价格), 点击开启, 开启后显示得到的物品
 * 新手引导时高亮其中的 ImgTreasure、ImgGet、LabelItemGet
 */
public class ItemResultAwardTreasureWidget : AbstractWidget
{
    public UILabel labelTip;
    public GameObject imgGet;
    public UILabel labelItemGet;

    /**
     * @param tip 提示文字, null 时不显示
     * @param del 点击开启的回调, null 时不能开启
     */
    public void Init(string tip, UIEventListener.VoidDelegate del) {
        labelTip.text = null == tip ? string.Empty : tip;
        imgGet.SetActive(false);
        labelItemGet.text = string.Empty;
        if (null != del) {
            SetDelegate(del);
        }
    }

    //开启后显示得到的物品, 不能再点击
    public void ShowItemGet(string item) {
        labelTip.text = string.Empty;
        imgGet.SetActive(true);
        labelItemGet.text = item;
        Disabled();
    }
}
