/*
 * One row of the results table. Create instantiates it from Prefab/Component/ItemPlayerResult
 * under parent, copying the parent's scale and rotation, and stacks rows HEIGHT units downward by
 * rank. Init shows the one-based rank, then the hero's name in yellow or the opponent's car name,
 * then the total time only when isFirst is 1, or the not-arrived text otherwise. isBonus reports
 * that same finished flag.
 */
using UnityEngine;

/**
 * 结算表格中的一行: 名次、名字、用时
 */
public class ItemPlayerResultWidget : AbstractWidget
{
    private const int HEIGHT = 50;
    private static Color COLOR_ME = new Color(1f, 1f, 0f);

    public UILabel labelRank;
    public UILabel labelName;
    public UILabel labelTime;
    public GameObject newRecord;    //新纪录标记

    public bool _isFirst;           //是否到达终点
    public LevelInfo levelInfo;     //比赛的关卡

    public ItemPlayerResultWidget Init(RaceRegister person, int isFirst, int id) {
        // Only exactly 1 counts as finished; 0 or any other value does not.
        _isFirst = isFirst == 1;
        levelInfo = LevelInfoModel.GetSelected();
        labelRank.text = (id + 1).ToString();
        if (person._config.isme) {
            labelName.text = GameSettings.HeroName;
            labelName.color = COLOR_ME;
        } else {
            labelName.text = person.vehicleInformation.carName;
        }
        labelTime.text = _isFirst ? Utils.ConvertTime2String(person.totalTime) : i18n.GetString(StringData.RESULT_NOT_ARRIVED);
        // The record mark starts hidden and appears only through UpdateRecord.
        newRecord.SetActive(false);
        return this;
    }

    public void UpdateRecord(bool isNewRecord) {
        newRecord.SetActive(isNewRecord);
    }

    //到达终点才能拿奖励
    public bool isBonus {
        get { return _isFirst; }
    }

    public static ItemPlayerResultWidget Create(GameObject parent, RaceRegister person, int isFirst, int id) {
        GameObject p = Instantiate(Resources.Load("Prefab/Component/ItemPlayerResult")) as GameObject;
        p.transform.parent = parent.transform;
        // Rows step down by HEIGHT: id 0 sits at y 0 and id 3 at y -150.
        p.transform.localPosition = new Vector3(0, -HEIGHT * id, 0);
        p.transform.localScale = parent.transform.localScale;
        p.transform.localEulerAngles = parent.transform.localEulerAngles;
        return p.GetComponent<ItemPlayerResultWidget>().Init(person, isFirst, id);
    }
}
