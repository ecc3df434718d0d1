/*
 * Shows one shop entry as a card and sells it. Init styles the card by entry type and fills the
 * discount tag and saving text from ShopInfoModel.GetDiscount; single-item cards also get a corner
 * mark showing the owned count. A click on the card or its button calls BuyInfoModel.Buy. On
 * success, BuySuccess sends analytics, refreshes owned counts, shows a toast and updates an open
 * car-equip view. The static ListOfItems holds every card that has a corner mark, so one purchase
 * can refresh them all.
 */
using UnityEngine;

public class ItemStoreGoodsWidget : AbstractWidget
{
    private static Color colorTitleDiamond = new Color(1, 0, 0, 0.6f);
    private static Color colorTitleItem = new Color(0, 0.4f, 1, 0.6f);
    private static Color colorTitleCarPack = new Color(1, 0, 0, 0.6f);
    private static Color colorTitleBottom = new Color(0, 0.4f, 1, 0.6f);

    private static string labelBtnDiamond = "bg_label";
    private static string labelBtnItem = "bg_label2";
    private static string labelBtnCarPack = "bg_label";
    private static string labelBtnBtm = "bg_label2";

    private static Color colorLabelBtnDiamond = new Color(0.7019608f, 0.21568628f, 0);
    private static Color colorLabelBtnItem = new Color(1, 1, 1);
    private static Color colorLabelBtnCarPack = new Color(0.7019608f, 0.21568628f, 0);
    private static Color colorLabelBtnBtm = new Color(1, 1, 1);

    /// <summary>
    /// Shared by every card. StoreController.Init replaces it each time a store opens, and
    /// UpdateMarkLabel adds each card at most once.
    /// </summary>
    public static BetterList<ItemStoreGoodsWidget> ListOfItems = new BetterList<ItemStoreGoodsWidget>();

    private AbstractController aController;
    private ShopInfo aShopInfo;
    private BuyInfo mBuyInfo;
    private int mIndexOfList;

    /// <summary>
    /// Corner mark, which stays null until UpdateMarkLabel first runs; Init calls that only for
    /// item cards at index 0 to 2.
    /// </summary>
    private ItemMarkCornerWidget iamcw;

    public UISprite BgTitle;
    public UISprite BgTag;
    public UISprite BgBtm;
    public UILabel LabelTag;
    public UISprite Mark;
    public UILabel LabelMark;
    public UILabel LabelInfo;
    public UILabel LabelBtm;
    public IconButtonWidget Btn;

    public override void Start()
    {
        base.Start();
        // Both the card body and its button start the same purchase.
        UIEventListener.Get(gameObject).onClick = BuyRequest;
        Btn.SetDelegate(BuyRequest);
    }

    public void BuyRequest(GameObject go)
    {
        // The displayed name comes from the entry's name text id, and BuySuccess receives the
        // string that is later shown in the toast.
        BuyInfoModel.Buy(mBuyInfo, i18n.GetString(aShopInfo.IdNameText), aController, BuySuccess, null);
    }

    private void BuySuccess(string str)
    {
        //埋点：商店购买
        if (aShopInfo.Type.Equals(ShopInfo.TypeEnum.exchange.ToString()))
        {
            if (mBuyInfo.Type.Equals(GameData.ItemTypeEnum.coin.ToString()))
            {
                // Analytics indexes are 1-based, so the third coin pack logs index 3; a gift
                // bought in the exchange tab always logs index 1.
                UMengConstant.OnEvent("Exchange", string.Format("Shop_Coin_{0}", Utils.FormatDoubleDigit(mIndexOfList + 1)));
            }
            else if (mBuyInfo.Type.Equals(GameData.ItemTypeEnum.gift.ToString()))
            {
                UMengConstant.OnEvent("Exchange", string.Format("Shop_ToolGroup_{0}", Utils.FormatDoubleDigit(1)));
            }
        }
        else if (aShopInfo.Type.Equals(ShopInfo.TypeEnum.carpack.ToString()))
        {
            UMengConstant.OnEvent("Exchange", string.Format("Shop_CarGroup_{0}", Utils.FormatDoubleDigit(mIndexOfList + 1)));
        }

        // A card with a mark refreshes only itself. An unmarked item card, which is the index 3
        // pack, refreshes every registered mark, so the single-item cards re-read their counts
        // after the pack is bought.
        if (null != iamcw)
        {
            UpdateMarkLabel();
        }
        else if (aShopInfo.Type.Equals(ShopInfo.TypeEnum.item.ToString()))
        {
            foreach (var vMark in ListOfItems)
            {
                vMark.UpdateMarkLabel();
            }
        }

        ToastWidget.Toast(GameObject.FindGameObjectWithTag("ViewStore"), str);

        GameObject goCar = GameObject.FindGameObjectWithTag("ViewCarEquip");
        // This update happens only while a view tagged ViewCarEquip exists.
        if (null != goCar)
        {
            CarEquipView viewCarEquip = goCar.GetComponent<CarEquipView>();
            viewCarEquip.UpdateEquipInfo(null);
        }
    }

    /// <summary>
    /// Must run before any click, because BuyRequest and BuySuccess read aShopInfo and mBuyInfo set
    /// here.
    /// </summary>
    public void Init(AbstractController aController, ShopInfo aShopInfo, int indexOfList)
    {
        this.aController = aController;
        this.aShopInfo = aShopInfo;

        string type = aShopInfo.Type;
        mBuyInfo = aShopInfo.BuyInfo;
        mIndexOfList = indexOfList;

        if (type.Equals(ShopInfo.TypeEnum.diamond.ToString()))
        {
            BgTitle.color = colorTitleDiamond;
            BgTag.spriteName = labelBtnDiamond;
            LabelTag.color = colorLabelBtnDiamond;
        }
        else if (type.Equals(ShopInfo.TypeEnum.exchange.ToString()))
        {
            BgTitle.color = colorTitleItem;
            BgTag.spriteName = labelBtnItem;
            LabelTag.color = colorLabelBtnItem;
        }
        else if (type.Equals(ShopInfo.TypeEnum.carpack.ToString()))
        {
            BgTitle.color = colorTitleCarPack;
            BgTag.spriteName = labelBtnCarPack;
            LabelTag.color = colorLabelBtnCarPack;
            LabelInfo.gameObject.SetActive(false);

        }
        else if (type.Equals(ShopInfo.TypeEnum.item.ToString()))
        {
            BgTitle.color = colorTitleItem;
            BgTag.spriteName = labelBtnItem;
            LabelTag.color = colorLabelBtnItem;
            // Only the first three item cards get a corner mark; later item cards show the info
            // label instead.
            if (indexOfList < 3)
            {
                LabelInfo.gameObject.SetActive(false);
                UpdateMarkLabel();
            }
            else
            {
                LabelInfo.gameObject.SetActive(true);
            }
            LabelBtm.overflowMethod = UILabel.Overflow.ClampContent;
            LabelBtm.width = 155;
            LabelBtm.height = 30;

        }
        else
        {
            //nil type
        }

        int[] disCount = ShopInfoModel.GetDiscount(aShopInfo);
        // A discount of 10 or more means no discount, so the tag objects are destroyed, not just
        // hidden.
        if (disCount[0] >= 10)
        {
            Destroy(BgTag.gameObject);
            Destroy(LabelTag.gameObject);
        }
        else
        {
            LabelTag.text = string.Format(i18n.GetString(15), disCount[0]);
        }

        Mark.spriteName = aShopInfo.Icon;
        LabelInfo.text = i18n.GetString(aShopInfo.IdNameText);
        // ConstValue is used as a format text id, with the price Gold as its argument.
        LabelMark.text = string.Format(i18n.GetString(aShopInfo.ConstValue), mBuyInfo.Gold);
        string saveRmbStr = disCount[1].ToString();
        // Savings of 10000 or more are shown in ten-thousands with one decimal and a localized
        // suffix: 12345 becomes RoundToInt(12.345) / 10 = 1.2.
        if (disCount[1] >= 10000)
        {
            saveRmbStr = Mathf.RoundToInt(disCount[1] / 10000f * 10) / 10f + i18n.GetString(500);
        }
        LabelBtm.text = string.Format(i18n.GetString(aShopInfo.IdValueText), saveRmbStr, disCount[0]);

        //IconButton
        Btn.ShowCurrencyContent(mBuyInfo);
	}

    /// <summary>
    /// On first use this creates the mark near BgBtm's bottom-right corner, 10 units in from the
    /// right edge and 5 up from the bottom, and registers the card in ListOfItems. It then shows
    /// the owned count for the BuyInfo type. Types other than coin, magnet, diamond, n2o and dash
    /// show 0.
    /// </summary>
    public void UpdateMarkLabel()
    {
        if (null == iamcw)
        {
            iamcw = ItemMarkCornerWidget.Create(gameObject, new Vector3(BgBtm.transform.localPosition.x + BgBtm.width / 2 - 10,
                BgBtm.transform.localPosition.y - BgBtm.height / 2 + 5, 0), 50);
            if (!ListOfItems.Contains(this))
                ListOfItems.Add(this);
        }

        string val = mBuyInfo.Type;
        int num = 0;
        if (val.Equals(GameData.ItemTypeEnum.coin.ToString()))
        {
            num = GameSettings.CoinNumber;
        }
        else if (val.Equals(GameData.ItemTypeEnum.magnet.ToString()))
        {
            num = GameSettings.MagnetNumber;
        }
        else if (val.Equals(GameData.ItemTypeEnum.diamond.ToString()))
        {
            num = GameSettings.DiamondNumber;
        }
        else if (val.Equals(GameData.ItemTypeEnum.n2o.ToString()))
        {
            num = GameSettings.GasNumber;
        }
        else if (val.Equals(GameData.ItemTypeEnum.dash.ToString()))
        {
            num = GameSettings.ToolDashNumber;
        }
        iamcw.SetValue(num);
    }

    /// <summary>
    /// Create and Create4Scroll differ only in the prefab they load. Both set the x position from
    /// Utils.GetPositionOfList with a spacing of 220, reset the scale to 1, copy the parent's
    /// rotation and then call Init.
    /// </summary>
    public static ItemStoreGoodsWidget Create(AbstractController aController, GameObject goParent, ShopInfo aShopInfo, int indexOfList, int maxSize)
    {
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemStoreGoods"));
        go.transform.parent = goParent.transform;
        go.transform.localPosition = new Vector3(Utils.GetPositionOfList(indexOfList, maxSize, 220), 0, 0);
        go.transform.localScale = new Vector3(1, 1, 1);
        go.transform.localEulerAngles = goParent.transform.localEulerAngles;
        go.GetComponent<ItemStoreGoodsWidget>().Init(aController, aShopInfo, indexOfList);

        return go.GetComponent<ItemStoreGoodsWidget>();
    }

    public static ItemStoreGoodsWidget Create4Scroll(AbstractController aController, GameObject goParent, ShopInfo aShopInfo, int indexOfList, int maxSize)
    {
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemStoreGoodsScroll"));
        go.transform.parent = goParent.transform;
        go.transform.localPosition = new Vector3(Utils.GetPositionOfList(indexOfList, maxSize, 220), 0, 0);
        go.transform.localScale = new Vector3(1, 1, 1);
        go.transform.localEulerAngles = goParent.transform.localEulerAngles;
        go.GetComponent<ItemStoreGoodsWidget>().Init(aController, aShopInfo, indexOfList);

        return go.GetComponent<ItemStoreGoodsWidget>();
    }
}
