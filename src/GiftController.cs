/*
 * Drives one gift popup from creation to removal. The static Create instantiates the ViewGift
 * prefab under the object tagged PanelRoot, and InitView stores the gift, the CommonController,
 * the parent controller and the caller's confirm and cancel callbacks. The view's buttons lead to
 * GetGift, which buys through BuyInfoModel, and to Back, which either closes at once or asks first
 * in a dialog. A finished purchase logs an analytics event, shows a toast and closes after the
 * toast's delay; closing runs the confirm callback, re-enables the car view and removes the
 * controller 0.2 seconds later.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GiftController : AbstractController
{
    private GiftView giftView;

    private CommonController commonController;
    private AbstractController superController;
    private GiftInfo giftInfo;
    private UIEventListener.VoidDelegate confirmDelegate;
    private UIEventListener.VoidDelegate cancelDelegate;

    public GiftController()
    {
    }

    void Awake()
    {
        giftView = GetComponent<GiftView>();
        giftView.del2 = new UIEventListener.VoidDelegate(GetGift);
        giftView.del = new UIEventListener.VoidDelegate(Back);
    }

    // Use this for initialization
    void Start()
    {

    }

    public void GetGift(GameObject target)
    {
        // A firstpay gift while GameSettings.dia is -1 is bought as shop entry 1 with its
        // localized product name, not with the gift's own buyInfo and label;
        // GiftInfoModel.GetLabelText tests the same condition.
        if (giftInfo.giftName.Equals(GiftInfo.TypeEnum.firstpay.ToString()) && GameSettings.dia == -1)
        {
            ShopInfo shopInfo = ShopInfoModel.GetShopInfo(1);
            BuyInfoModel.Buy(shopInfo.buyInfoId, i18n.GetString(shopInfo.productName), superController, new Constant.VoidStringDelegate(OnGiftBought), null);
        }
        else
        {
            BuyInfoModel.Buy(giftInfo.buyInfo, giftInfo.labelText, superController, new Constant.VoidStringDelegate(OnGiftBought), null);
        }
    }

    private void OnGiftBought(string itemObjectId)
    {
        // Outside the guide, the highest unlocked car replaces the car just chosen from
        // addUnlockCar.
        CarInfoModel.ChooseTheCar(giftInfo.addUnlockCar);
		if(!GuideConstant.IS_NEED_GUIDE){
	        CarInfoModel.ChooseTheMaxUnlockCar();
        }	
		
        // Event names: a testcar gift logs Try_ plus the first matching car's name, another gift
        // with buyInfo logs Gift_ with its id and the selected level id, and a gift without
        // buyInfo logs FirstPay_Gift_ with its id.
        if (giftInfo.buyInfo != null)
        {
            if (giftInfo.giftName.Equals(GiftInfo.TypeEnum.testcar.ToString()))
            {
                GiftItemInfo giftItemInfo = giftInfo.GetItemByType(GiftInfo.TypeEnum.testcar.ToString(), GameData.ItemTypeEnum.car.ToString());
                if (giftItemInfo != null)
                {
                    List<CarInfo> carInfoList = CarInfoModel.GetCarInfoListByItemId(giftItemInfo.itemId);
                    if (carInfoList.Count > 0)
                    {
                        UMengConstant.OnEvent("Exchange", string.Format("Try_{0}", carInfoList[0].name));
                    }
                }
            }
            else
            {
                UMengConstant.OnEvent("Exchange", string.Format("Gift_{0}_{1}", Utils.FormatDoubleDigit(giftInfo.giftId), Utils.FormatDoubleDigit(LevelInfoModel.GetSelected().levelId)));
            }
        }
        else
        {
            UMengConstant.OnEvent("Exchange", string.Format("FirstPay_Gift_{0}", Utils.FormatDoubleDigit(giftInfo.giftId)));
        }
        // The button stays disabled until the popup is removed, so it cannot start a second
        // purchase during the toast.
        giftView.DisableBtnGet();
        if (giftInfo.buyInfo == null)
        {
            // Without buyInfo, the toast shows the gift item from BuyInfoModel.GetItem instead of
            // the id passed to this callback.
            itemObjectId = BuyInfoModel.GetItem(GameData.ItemTypeEnum.gift.ToString(), giftInfo.giftId);
        }
        float delayTime = ToastWidget.Toast(itemObjectId);
        // Invoke calls by method name, so renaming AfterGetGift or ConfirmInvoke breaks the
        // delayed close without a compile error.
        Invoke("AfterGetGift", delayTime);
    }

    protected void AfterGetGift()
    {
        ConfirmDelegate(null);
    }

    private void InitView(CommonController csSelfController, AbstractController superController, GiftInfo giftInfo, int depthIncrement, UIEventListener.VoidDelegate confirmDelegate, UIEventListener.VoidDelegate cancelDelegate, Vector3? localPosition)
    {

        this.commonController = csSelfController;
        this.superController = superController;
        this.giftInfo = giftInfo;

        this.confirmDelegate = confirmDelegate;
        this.cancelDelegate = cancelDelegate;

        ItemAssistantWidget itemAssistantWidget = ItemAssistantWidget.Create(gameObject, 50, ItemAssistantWidget.btm, null, false, null);
        giftView.parentContainer = itemAssistantWidget.gameObject;

        if (null != csSelfController)
        {
            csSelfController.DisableView();
        }

        giftView.Init(giftInfo, localPosition);

        // A positive depthIncrement raises every UIWidget under the popup by that amount; for
        // example, a widget at depth 5 with an increment of 10 draws at 15. Zero or less keeps the
        // prefab depths.
        if (depthIncrement > 0)
        {
            UIWidget[] widgets = GetComponentsInChildren<UIWidget>();

            foreach (UIWidget uiWidget in widgets)
            {
                uiWidget.depth = uiWidget.depth + depthIncrement;
            }
        }

        Retain();
    }

    public override void Back(GameObject target)
    {
        // Gifts named firstpay, itempack or superpack close at once. Other gifts ask first, and
        // the testcar dialog shows a countdown taken from giftView and is kept in
        // giftView.confirmDialog.
        if (GiftInfoModel.NeedConfirmBeforeClose(giftInfo.giftId))
        {
            if (giftInfo.giftName.Equals(GiftInfo.TypeEnum.testcar.ToString()))
            {
                giftView.confirmDialog = ComponentConstant.CreateDialog(commonController, superController,
                    string.Format(i18n.GetString(467), giftView.getCountDownPieEvent), ConfirmDelegate, CancelDelegate);
            }
            else
            {
                // Here the cancel and confirm callbacks are passed in the opposite order to the
                // testcar dialog.
                ComponentConstant.CreateDialog(commonController, superController,
                    i18n.GetString(466), CancelDelegate, ConfirmDelegate)
                .ReverseDelClose(false)
                .InitText(null, 459, 460);
            }
        }
        else
        {
            ConfirmDelegate(target);
        }
    }

    private void ConfirmDelegate(GameObject go)
    {
        // The order is: the caller's callback, the car view re-enabled, the dialog reference
        // cleared, the view moved out, then Remove 0.2 seconds later through ConfirmInvoke.
        if (confirmDelegate != null)
        {
            confirmDelegate(go);
        }
        if (null != commonController)
        {
            commonController.EnableView();
        }
        giftView.confirmDialog = null;
        giftView.MoveOut();
        Invoke("ConfirmInvoke", 0.2f);
    }

    protected void ConfirmInvoke()
    {
        Remove();
    }

    private void CancelDelegate(GameObject go)
    {
        // Cancelling keeps the popup open and the car view disabled; only the dialog reference is
        // cleared.
        if (cancelDelegate != null)
        {
            cancelDelegate(go);
        }
        if (null != commonController)
        {
            commonController.DisableView();
        }
        giftView.confirmDialog = null;
    }

    public static AbstractController Create(CommonController superController, AbstractController controller, GiftInfo giftInfo,
                                            int depthIncrement, UIEventListener.VoidDelegate confirmDelegate, UIEventListener.VoidDelegate cancelDelegate)
    {
        return Create(superController, controller, giftInfo, depthIncrement, confirmDelegate, cancelDelegate, null);
    }

    public static AbstractController Create(CommonController csSuperController, AbstractController csSelfController, GiftInfo giftInfo, int depthIncrement,
                                            UIEventListener.VoidDelegate confirmDelegate, UIEventListener.VoidDelegate cancelDelegate, Vector3? localPosition)
    {
        // A null giftInfo creates nothing and returns null. Otherwise csSelfController must not be
        // null, because the new controller is pushed onto it.
        if (giftInfo != null)
        {
            GameObject prefab = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewGift"));
            GameObject panel = GameObject.FindGameObjectWithTag("PanelRoot");
            prefab.transform.parent = panel.transform;
            prefab.transform.localPosition = panel.transform.localPosition;
            prefab.transform.localScale = panel.transform.localScale;
            prefab.transform.localEulerAngles = panel.transform.localEulerAngles;

            prefab.GetComponent<GiftController>().InitView(csSuperController, csSelfController, giftInfo, depthIncrement, confirmDelegate, cancelDelegate, localPosition);
            AbstractController vc = prefab.GetComponent<GiftController>();
            csSelfController.PushView(vc);

            return vc;
        }
        return null;
    }
}
