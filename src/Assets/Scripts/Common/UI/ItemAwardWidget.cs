/*
 * Builds the award rows for a level: one row for each medal tier the level defines, plus a final
 * row for the break award. Create(GameObject, LevelInfo) decides which rows exist and in what
 * order. The per-row Create instantiates each row and stacks it 30 units below the one before.
 * ShowInfo then removes whatever child objects that row type does not use.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemAwardWidget : AbstractWidget {
    public List<GameObject> iconList;
    public UILabel conditionTxt;
    public UISprite barTile;
    public UILabel yourRecordTxt, fasterTxt;
    public GameObject fast;

    public GameObject barRecord;

    public override void Start() {
        base.Start();
    }

    /// <summary>
    /// A positive type keeps that many icons and both time labels. Any other type is the break row,
    /// which keeps no icons, shows red condition text from string 190 and shows only the record
    /// label.
    /// </summary>
    public void ShowInfo(int type, string conditionStr, int recordTime, int goldTime){
        if (type > 0) {
            Destroy(barRecord);
            // Icons are destroyed from the front, so the last `type` icons survive; with 3 icons
            // and type 2, only index 0 is destroyed.
            for (int i = 0; i < iconList.Count - type;i++){
                Destroy(iconList[i]);
            }
            
            conditionTxt.text = conditionStr;
            yourRecordTxt.text = i18n.GetString(498) + recordTime;
            fasterTxt.text = i18n.GetString(498) + goldTime;
            
        } else {
            foreach (GameObject icon in iconList) {
                Destroy(icon);
            }
            conditionTxt.text = i18n.GetString(190);
            conditionTxt.color = new Color(1, 0, 0);
            yourRecordTxt.text = i18n.GetString(498) + recordTime;
            Destroy(fast);
            Destroy(fasterTxt.gameObject);
        }

    }

    public static void Create(GameObject parent, int index, int type, string conditionStr, int recordTime, int goldTime) {
        GameObject p = Instantiate(Resources.Load("Prefab/Component/ItemAward")) as GameObject;
        p.transform.parent = parent.transform;
        // Each row sits 30 units below the previous one, so index 2 lands at y = -60.
        p.transform.localPosition = new Vector3(0, -30*index, 0);
        p.transform.localScale = parent.transform.localScale;
        p.transform.localEulerAngles = parent.transform.localEulerAngles;
        p.GetComponent<ItemAwardWidget>().ShowInfo(type, conditionStr, recordTime, goldTime);
    }

    public static void Create4Break(GameObject parent, int index, int goldTime) {
        GameObject p = Instantiate(Resources.Load("Prefab/Component/ItemAward")) as GameObject;
        p.transform.parent = parent.transform;
        p.transform.localPosition = new Vector3(0, -30 * index, 0);
        p.transform.localScale = parent.transform.localScale;
        p.transform.localEulerAngles = parent.transform.localEulerAngles;
        // A negative type selects the break layout, and goldTime becomes the shown record value;
        // the null condition and the -1 are not read in that branch.
        p.GetComponent<ItemAwardWidget>().ShowInfo(-1, null, goldTime, -1);
    }

    public static void Create(GameObject parent, LevelInfo levelInfo) {
        // Without an award group no rows are made. Each medal row reads its own slot of awards (0,
        // 1, 2). index only advances for rows actually added, so the rows stay packed without
        // gaps.
        if (levelInfo.awardGroup != null) {
            int index = 0;
            if (levelInfo.powderMedal > 0)
            {
                Create(parent, index, 3, levelInfo.GetConditionShow(levelInfo.powderMedal), levelInfo.awardGroup.awards[0], 3);
                index++;
            }
            if (levelInfo.goldMedal > 0)
            {
                Create(parent, index, 2, levelInfo.GetConditionShow(levelInfo.goldMedal), levelInfo.awardGroup.awards[1], 2);
                index++;
            }
            if (levelInfo.diamondMedal > 0)
            {
                Create(parent, index, 1, levelInfo.GetConditionShow(levelInfo.diamondMedal), levelInfo.awardGroup.awards[2], 1);
                index++;
            }

            Create4Break(parent, index, levelInfo.awardGroup.breakAward);
        }
    }
}
