/*
 * Builds one day of the daily login reward row. Create clones the ItemSignIn prefab under the
 * parent and places it along the row. Init fills in the day's label, icon and amount from
 * DailyInfoData.Infos and sets the taken or highlighted state. Only today's item gets a click
 * delegate, and Create returns only that item so the caller can call SetStateGetted on it after
 * claiming.
 */
using UnityEngine;

/**
 * 每日登录奖励中的一天: 已领取的显示领取标记, 今天要领的高亮并可点击领取
 */
public class ItemSignInWidget : AbstractWidget
{
    public UILabel labelDay;
    public UISprite icon;
    public UILabel labelAmount;
    public GameObject getted;       //已领取标记
    public GameObject highlight;    //今天的高亮

    /// <summary>
    /// index is zero-based and shown as index + 1; with lastSign 2, days 0 and 1 show the taken
    /// mark and day 2 is highlighted.
    /// </summary>
    public ItemSignInWidget Init(int index, UIEventListener.VoidDelegate del, int lastSign, bool ifCanSign) {
        DailyInfo info = DailyInfoData.Infos[index];
        labelDay.text = string.Format(i18n.GetString(StringData.DAILY_LOGIN_DAY), index + 1);
        icon.spriteName = info.Name;
        labelAmount.text = string.Format(i18n.GetString(StringData.DAILY_LOGIN_AMOUNT), i18n.GetString(info.NameResId), info.Num);
        getted.SetActive(index < lastSign);
        highlight.SetActive(index == lastSign);
        // Today's day is clickable only while ifCanSign is true; otherwise it stays highlighted
        // but inert.
        if (index == lastSign && ifCanSign) {
            SetDelegate(del);
        }
        return this;
    }

    /// <summary>
    /// Turns today's item into a taken day and disables further clicks.
    /// </summary>
    public void SetStateGetted() {
        getted.SetActive(true);
        highlight.SetActive(false);
        Disabled();
    }

    /**
     * @param lastSign  已经领取的天数
     * @param ifCanSign 今天是否还能领取
     * @return 今天要领的那一天, 其他天为 null
     */
    public static ItemSignInWidget Create(GameObject parent, int index, UIEventListener.VoidDelegate del, int lastSign, bool ifCanSign) {
        GameObject p = Instantiate(Resources.Load("Prefab/Component/ItemSignIn")) as GameObject;
        p.transform.parent = parent.transform;
        // x comes from the item's index among DAY_COUNT items with spacing 120; y and z stay 0.
        p.transform.localPosition = new Vector3(Utils.GetPositionOfList(index, DailyInfoData.DAY_COUNT, 120), 0, 0);
        p.transform.localScale = parent.transform.localScale;
        p.transform.localEulerAngles = parent.transform.localEulerAngles;
        ItemSignInWidget item = p.GetComponent<ItemSignInWidget>().Init(index, del, lastSign, ifCanSign);
        // Every other day returns null, so callers must null-check before using the result.
        return index == lastSign ? item : null;
    }
}
