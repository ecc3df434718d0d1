/*
 * A price button. Given a buy id or BuyInfo, it shows an RMB price as plain text with localized
 * prefix 499 and no icon, and a coin or diamond price as the matching icon sprite beside the bare
 * number. Null info hides the icon and clears the label. RemoveMark clears the mark by setting it
 * to 0.
 */
using UnityEngine;

/**
 * 带背景色和价格(货币图标+数量)的按钮
 */
public class IconButtonWidget : MarkButtonWidget
{
    public UISprite bg;
    public UISprite currencyIcon;
    public UILabel priceLabel;

    public void SetBGColor(Color color) {
        bg.color = color;
    }

    public void RemoveMark() {
        SetMarkValue(0);
    }

    public void ShowCurrencyContent(int buyId) {
        ShowCurrencyContent(BuyInfoModel.GetInfo(buyId));
    }

    //显示购买所需的货币和价格, 人民币显示货币符号
    public void ShowCurrencyContent(BuyInfo buyInfo) {
        if (null == buyInfo) {
            currencyIcon.gameObject.SetActive(false);
            priceLabel.text = string.Empty;
            return;
        }
        string priceType = buyInfo.priceType;
        // priceType is compared with the enum member's name as a string.
        if (priceType.Equals(GameData.CurrencyTypeEnum.RMB.ToString())) {
            currencyIcon.gameObject.SetActive(false);
            priceLabel.text = i18n.GetString(499) + buyInfo.price;
        } else {
            currencyIcon.gameObject.SetActive(true);
            // Any currency type other than COI or DIA shows the icon with whatever sprite it last
            // had.
            if (priceType.Equals(GameData.CurrencyTypeEnum.COI.ToString())) {
                currencyIcon.spriteName = GameData.ItemImgEnum.item_coin.ToString();
            } else if (priceType.Equals(GameData.CurrencyTypeEnum.DIA.ToString())) {
                currencyIcon.spriteName = GameData.ItemImgEnum.item_diamond.ToString();
            }
            priceLabel.text = buyInfo.price.ToString();
        }
    }
}
