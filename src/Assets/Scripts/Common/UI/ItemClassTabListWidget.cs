/*
 * Creates a centered row of car-class tabs, each with its own number of sub-type markers. It can
 * lock the whole row by disabling every tab and covering the row with one trigger collider that
 * plays the tabs' click sound.
 */
using UnityEngine;
using System.Collections.Generic;
public class ItemClassTabListWidget : AbstractWidget {
    private List<ItemClassTabWidget> classTabList;

    private void Awake() {
        AdaptView();
    }

    public override void Start() {
    }

    public void CreateTabList(int sum, Constant.VoidVoidDelegate del) {
        classTabList = new List<ItemClassTabWidget>();
        for (int i = 0; i < sum; i++) {
            ItemClassTabWidget itemClassTab = ItemClassTabWidget.Create(gameObject, del, i, sum, CarInfoModel.GetClassSubCount(i));
            classTabList.Add(itemClassTab);
        }
    }

    public void SelectTab(int typeIndex, int subIndex) {
        classTabList[typeIndex].Selected(subIndex);
    }

    public void InitTab(int typeIndex) {
        classTabList[typeIndex].Selected();
    }

    public override void Disabled() {
        foreach (ItemClassTabWidget itemClassTabWidget in classTabList) {
            itemClassTabWidget.Disabled();
        }
        BoxCollider boxCollider = gameObject.AddComponent<BoxCollider>();
        boxCollider.isTrigger = true;
        // The width covers n tabs of 40 units with 8-unit gaps, matching the 48-unit spacing in
        // ItemClassTabWidget.Create; four tabs give 160 + 24 = 184. The first tab's sound is
        // copied, so at least one tab must exist.
        boxCollider.size = new Vector3(40*classTabList.Count + 8*(classTabList.Count - 1), 40f, 0f);
        UIPlaySound uiPlaySound = gameObject.AddComponent<UIPlaySound>();
        uiPlaySound.audioClip = classTabList[0].GetComponent<UIPlaySound>().audioClip;
    }
}
