/*
 * Lays out one upgrade row whose level cells are generated sprites. Call Init once for the text
 * and click handler, then ResetLayout to build cells, then UpdateValue whenever the level changes.
 * UpdateValue only lights cells that ResetLayout created, so calling it before any layout lights
 * nothing.
 */
using UnityEngine;
using System.Collections.Generic;

/**
 * 车辆升级的一项: 名称、说明、等级格子、当前值和升级增加值, 升级按钮显示升级价格
 */
public class ItemUpgradeWidget : AbstractWidget
{
    private const float ALPHA_VALUE_UNSELECTED = 0.3f;
    private const string CELL_SPRITENAME = "ico_upgrade";

    public UILabel labelTitle;
    public UILabel labelDesc;
    public UILabel labelValue;
    public UILabel labelExtra;
    public UIAtlas atlas;
    public GameObject cellRoot;
    public IconButtonWidget mUpgradeButton;

    public IconButtonWidget carUpgradeButton { get { return mUpgradeButton; } }

    /// <summary>
    /// Owned by this widget and rebuilt by each ResetLayout call.
    /// </summary>
    private List<UISprite> cellList = new List<UISprite>();

    public void Init(string title, string desc, UIEventListener.VoidDelegate del) {
        labelTitle.text = title;
        labelDesc.text = desc;
        mUpgradeButton.SetDelegate(del);
    }

    /**
     * 按最高等级排列等级格子
     *
     * @param maxLevel   最高等级(格子数)
     * @param colBase    第一个格子的位置
     * @param rowSpace   一行格子的总长度
     * @param spriteName 格子的图片, null 时用默认的
     */
    public void ResetLayout(int maxLevel, int colBase, int rowSpace, string spriteName = null) {
        // Destroys the old cells first, so repeated layouts replace them instead of stacking more.
        foreach (UISprite cell in cellList) {
            Destroy(cell.gameObject);
        }
        cellList.Clear();
        // With no levels the row is left empty, which also avoids dividing by zero.
        if (maxLevel <= 0) {
            return;
        }
        // Integer division: rowSpace 300 and maxLevel 5 give width 60, so cells start at colBase,
        // colBase + 60, and so on, each 58 wide, which leaves a 2-unit gap.
        int width = rowSpace / maxLevel;
        for (int i = 0; i < maxLevel; i++) {
            UISprite cell = NGUITools.AddSprite(cellRoot, atlas, null == spriteName ? CELL_SPRITENAME : spriteName);
            cell.pivot = UIWidget.Pivot.Left;
            cell.transform.localPosition = new Vector3(colBase + i * width, 0, 0);
            cell.width = width - 2;
            cell.alpha = ALPHA_VALUE_UNSELECTED;
            cellList.Add(cell);
        }
    }

    /**
     * @param level 当前等级, 点亮的格子数
     * @param value 当前值
     * @param extra 下一级增加的值
     * @param buyId 升级的购买项, 满级时不再显示升级按钮
     */
    public void UpdateValue(int level, string value, string extra, int buyId) {
        // Cells at positions below level are fully opaque; the rest stay at 0.3.
        for (int i = 0; i < cellList.Count; i++) {
            cellList[i].alpha = i < level ? 1f : ALPHA_VALUE_UNSELECTED;
        }
        labelValue.text = value;
        if (level < cellList.Count - 1) {
            labelExtra.text = "+" + extra;
            mUpgradeButton.Show();
            mUpgradeButton.ShowCurrencyContent(buyId);
        } else {
            labelExtra.text = string.Empty;
            mUpgradeButton.Hide();
        }
    }
}
