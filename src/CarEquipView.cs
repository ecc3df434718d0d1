/*
 * Draws the equipment dialog: one ItemEquipmentWidget per equipment entry, a shop button and a
 * back button. Show4Gift and Hide4Gift hide and show the dialog around a gift popup, and
 * UpdateEquipInfo shows it again and refreshes every cell.
 */
using UnityEngine;
using System.Collections.Generic;

public class CarEquipView : AbstractView
{
    private List<ItemEquipmentWidget> equipmentList = new List<ItemEquipmentWidget>();

    public DialogBaseWidget dialogBaseWidget;
    public GameObject itemEquipmentWidget;
    public LabelButtonWidget shopBtn;
    public LabelButtonWidget backBtn;
    
    public UIEventListener.VoidDelegate getMore;
    public UIEventListener.VoidDelegate onBackEquip;

    private void Awake()
    {
        dialogBaseWidget.SetTitle(i18n.GetString(252));
        shopBtn.SetLabel(61);
        backBtn.SetLabel(i18n.GetString(253));
    }

    /// <summary>
    /// The delegates are bound in Start rather than Awake because CarEquipController sets
    /// onBackEquip in Init, which runs after Awake.
    /// </summary>
    private void Start()
    {
        shopBtn.SetDelegate(getMore);
        backBtn.SetDelegate(onBackEquip);
    }
    
    public void InitEquipList(AbstractController del)
    {
        int sumI = EquipInfoModel.GetTotalCount();
        // Each widget gets its index and the total count; when GetTotalCount returns 0, no cells
        // are made.
        for (int i = 0; i < sumI; i++)
        {
            ItemEquipmentWidget equi = ItemEquipmentWidget.Create(del, itemEquipmentWidget, i, sumI);
            equipmentList.Add(equi);
        }
    }
    
    public void UpdateEquipInfo(GameObject go)
    {
        // Called after a gift succeeds: it shows the dialog again, then refreshes every equipment
        // cell.
        Hide4Gift(go);
        
        foreach (ItemEquipmentWidget equipmentWidget in equipmentList)
        {
            equipmentWidget.UpdateInfo();
        }
    }
    
    public List<ItemEquipmentWidget> equipCellList
    {
        get
        {
            return equipmentList;
        }
    }

    public LabelButtonWidget buyMenu
    {
        get
        {
            return backBtn;
        }
    }

    public void Show4Gift()
    {
        dialogBaseWidget.Hide();
    }
    
    public void Hide4Gift(GameObject go)
    {
        dialogBaseWidget.Show();
    }
}
