/*
 * One purchasable equipment slot. Init looks up the equipment and its price entry by index, fills
 * the icon, name and description, and sets the corner mark through UpdateInfo. The buy button,
 * wired in Start, goes through BuyInfoModel.Buy. On success the widget logs an event if its type
 * has one, refreshes the mark and shows a toast.
 */
using UnityEngine;

public class ItemEquipmentWidget : AbstractWidget {
    private AbstractController controller;
    private EquipInfo equipInfo;
    private BuyInfo buyInfo;
    private string eventName;

    public UIWidget topWidget;
    public UISprite iconSprite;
    public ParticleWidget particle;
    public ItemMarkCornerWidget levelMark;
    public UILabel nameTxt, descTxt;
    public IconButtonWidget buyBtn;

    public IconButtonWidget equipButton {
        get { return buyBtn; }
    }

    public override void Start() {
        base.Start();
        buyBtn.SetDelegate(BuyRequest);
    }

    public void BuyRequest(GameObject icoGo) {
        BuyInfoModel.Buy(buyInfo, i18n.GetString(equipInfo.nameID), controller, ShowSuccessToast, null);
    }

    private void ShowSuccessToast(string str) {
        if (!string.IsNullOrEmpty(eventName)) {
            // eventName is set by UpdateInfo only for magnet, n2o and dash, so coin and diamond
            // purchases log nothing. The selected level's index fills the placeholder.
            UMengConstant.OnEvent("Exchange", string.Format(eventName, Utils.FormatDoubleDigit(LevelInfoModel.GetSelected().index)));
        }
        UpdateInfo();
        ToastWidget.Toast(str);
    }

    public ItemEquipmentWidget Init(AbstractController controller, int index) {
        equipInfo = EquipInfoModel.GetInfo(index);
        this.controller = controller;

        buyInfo = BuyInfoModel.GetInfo(equipInfo.vsID);

        iconSprite.spriteName = equipInfo.icon;
        ParticleConstant.ShowEffectPropBG01(this.gameObject, transform.parent.transform.parent, iconSprite.gameObject, topWidget);
        if (buyInfo != null) {
            // With a price entry, the name also shows the entry's count, joined with string 498.
            nameTxt.text = i18n.GetString(equipInfo.nameID) + " " + i18n.GetString(498) + " " + buyInfo.count;
        } else {
            nameTxt.text = i18n.GetString(equipInfo.nameID);
        }
        descTxt.text = i18n.GetString(equipInfo.loadoutStr);

        buyBtn.ShowCurrencyContent(equipInfo.vsID);

        UpdateInfo();

        return this;
    }


    public void UpdateInfo() {
        // The type is matched against enum names as strings. coin, magnet and diamond show an
        // added count, n2o and dash show an upgrade level, and any other type shows 0.
        string type = equipInfo.type;
        int count = 0;
        if (type.Equals(GameData.ItemTypeEnum.coin.ToString())) {
            count = GameSettings.addCoinNum;
        } else if (type.Equals(GameData.ItemTypeEnum.magnet.ToString())) {
            count = GameSettings.addMagnetNum;
            eventName = "Fit_Magnet_{0}";
        } else if (type.Equals(GameData.ItemTypeEnum.diamond.ToString())) {
            count = GameSettings.addDiamondNum;
        } else if (type.Equals(GameData.ItemTypeEnum.n2o.ToString())) {
            count = GameSettings.n2oUpgradeLv;
            eventName = "Fit_N2_{0}";
        } else if (type.Equals(GameData.ItemTypeEnum.dash.ToString())) {
            count = GameSettings.dashUpgradeLv;
            eventName = "Fit_Spurt_{0}";
        }
        levelMark.SetValue(count);
    }

    public static ItemEquipmentWidget Create(AbstractController controller, GameObject go, int index, int viewCount) {
        GameObject p = Instantiate(Resources.Load("Prefab/Component/ItemEquipment")) as GameObject;
        p.transform.parent = go.transform;
        p.transform.localPosition = new Vector3(Utils.GetPositionOfList(index, viewCount, 200), 0, 0);
        p.transform.localScale = go.transform.localScale;
        p.transform.localEulerAngles = go.transform.localEulerAngles;
        return p.GetComponent<ItemEquipmentWidget>().Init(controller, index);
    }
}
