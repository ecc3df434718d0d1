/*
 * Runs purchases through one shared set of static fields, so a new Buy call overwrites the state
 * of any flow in progress. Buy records the item and its callbacks and may ask for confirmation.
 * BuyConfirm then takes coins or diamonds from GameSettings or hands real-money items to Payment,
 * whose result comes back to BuyConfirmResult. On success, GetItem grants the item and builds the
 * toast text passed to the success callback. On a shortfall, the flow offers a currency top-up:
 * the item is parked in the Inner and StackBeforeBuyLackItem fields, the top-up is bought as a
 * nested Buy marked by a parms entry, and BuyLackCurrencySuccess then retries the original item or
 * reports what is still missing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BuyInfoModel
{
	/// <summary>
	/// Inner fields keep the item whose price could not be paid, while the top-up purchase reuses
	/// the Stack fields.
	/// </summary>
	private static BuyInfo InnerBuyInfo;
	private static string InnerBuyName;
	private static AbstractController InnerController;
	private static Constant.VoidStringDelegate InnerVoidStringDelegate;
	private static UIEventListener.VoidDelegate InnerVoidGameObjectDelegate;

    /**购买的物品信息**/
    private static BuyInfo StackBuyInfo;
    /**物品描述**/
    private static string StackBuyName;
    /**主控器**/
    private static AbstractController StackController;
    /**当前购买成功后回调方法**/
    private static Constant.VoidStringDelegate StackVoidStringDelegate;
    /**最后取消按钮回调方法**/
    private static UIEventListener.VoidDelegate StackVoidGameObjectDelegate;

	/// <summary>
	/// Counts retries made by BuyItemEnough; only a top-level Buy resets it, and BuyConfirmResult
	/// uses it to tell a finished top-up from the original item.
	/// </summary>
	private static int StackBuyLackItemCount = 0;
	/// <summary>
	/// Set when a top-up still left too little money; while it is set, the shortage confirmation
	/// dialogs are skipped and the top-up is bought directly.
	/// </summary>
	private static bool needShow4ItemNotEnough = false;

	/**购买时，进行缺少货币购买时暂时保存的购买物品**/
	private static BuyInfo StackBeforeBuyLackItemBuyInfo;
	/**购买时，进行缺少货币购买时暂时保存的购买物品名称**/
	private static string StackBeforeBuyLackItemBuyName;
	/**购买时，进行缺少货币购买时暂时保存的物品主控器**/
	private static AbstractController StackBeforeBuyLackItemController;
	/**购买时，进行缺少货币购买时暂时保存的成功回调方法**/
	private static Constant.VoidStringDelegate StackBeforeBuyLackItemVoidStringDelegate;
	/**购买时，进行缺少货币购买时暂时保存的取消回调方法**/
	private static UIEventListener.VoidDelegate StackBeforeBuyLackItemVoidGameObjectDelegate;
	private static int OpenStoreTabIndex = 0;

	/// <summary>
	/// Shop entry chosen to cover the current shortfall; BuyLackCurrencyConfirm buys its currency
	/// BuyInfo.
	/// </summary>
	private static ShopInfo SuitedShoInfo;

	public static BuyInfo GetInfo(int itemType)
	{
		// A negative id yields null, which Buy treats as an immediate success with a null message;
		// other ids index BuyInfoData.INFOS directly.
		if (itemType < 0)
		{
			return null;
		}
		return BuyInfoData.INFOS [itemType];
	}

	/// <summary>
	/// 购买物品
	/// </summary>
	/// <param name="itemId">Buy info id.</param>
	/// <param name="name">Buy name.</param>
	/// <param name="baseController">Controller.</param>
	/// <param name="successDelegate">Success delegate.</param>
	/// <param name="failureDelegate">Failure delegate.</param>
	/// <param name="parms">Marks an inner purchase when not empty.</param>
	public static void Buy(int itemId, string name, AbstractController baseController, Constant.VoidStringDelegate successDelegate, UIEventListener.VoidDelegate failureDelegate, params object[] parms)
	{
		BuyInfo info = GetInfo (itemId);

		Buy (info, name, baseController, successDelegate, failureDelegate, parms);
	}

	public static void Buy(BuyInfo buyInfo, string name, AbstractController baseController, Constant.VoidStringDelegate successDelegate, UIEventListener.VoidDelegate failureDelegate, params object[] parms)
	{
		StackBuyInfo = buyInfo;
		StackBuyName = name;
		StackController = baseController;
		StackVoidStringDelegate = successDelegate;
		StackVoidGameObjectDelegate = failureDelegate;

		// Empty parms marks a top-level purchase: the retry state is cleared and the request is
		// snapshotted, so a later top-up can return to it. Nested calls from
		// BuyLackCurrencyConfirm, BuyItemEnough and ContinueBuyItemConfirm pass a marker and keep
		// the snapshot.
		if (parms.Length <= 0) {
			StackBuyLackItemCount = 0;

			needShow4ItemNotEnough = false;

			StackBeforeBuyLackItemBuyInfo = StackBuyInfo;
			StackBeforeBuyLackItemBuyName = StackBuyName;
			StackBeforeBuyLackItemController = StackController;
			StackBeforeBuyLackItemVoidStringDelegate = StackVoidStringDelegate;
			StackBeforeBuyLackItemVoidGameObjectDelegate = StackVoidGameObjectDelegate;
		}

		if (null != buyInfo) {

            // Real-money purchases log a pay-start event keyed by the two-digit pay point and the
            // payment SDK.
            if (StackBuyInfo.CurrencyName.Equals(GameData.CurrencyTypeEnum.RMB.ToString()))
            {
                UMengConstant.OnEvent("Pay", string.Format("Goods_{0}_Start_{1}", Utils.FormatDoubleDigit(PaymentSettings.GetPayPointFromBuyID(StackBuyInfo.buyId)), Payment.PAY_SDK));
            }
            // A non-negative TipType is the text id of the confirmation dialog, formatted with the
            // item name; a negative one skips confirmation and charges at once.
            if (buyInfo.TipType >= 0)
            {
                //购买RMB物品时，不需要确认其它额外操作
                if (StackBuyInfo.CurrencyName.Equals(GameData.CurrencyTypeEnum.RMB.ToString()) && !Payment.NeedShowConfirmDialog())
                {
                    //不显示确认弹出框，直接购买
                    InnerBuy();
                }
                else
                {
                    ComponentConstant.CreateDialog(SceneConstant.commonController, baseController, string.Format(i18n.GetString(buyInfo.TipType), StackBuyName), new UIEventListener.VoidDelegate(BuyConfirm), new UIEventListener.VoidDelegate(BuyCancel)).AppendBuyInfo(buyInfo);
                }
            }
            else
            {
                BuyConfirm(null);
            }
        }
        else
        {
            // With no BuyInfo, the success callback runs at once with a null message and nothing
            // is charged.
            if (null != StackVoidStringDelegate)
            {
                StackVoidStringDelegate.Invoke(null);
            }
        }
    }

	/// <summary>
	/// Buy the confirm.
	/// </summary>
	/// <param name="obj">Game object.</param>
	protected static void BuyConfirm(GameObject obj)
	{
		bool isEnough = false;
		// Stays -1000 for a currency that is neither coins, diamonds nor real money, which
		// BuyConfirmResult reports with the generic alert.
		int errorCode = -1000;

        int currency = StackBuyInfo.currencyValue;
        if (StackBuyInfo.CurrencyName.Equals(GameData.CurrencyTypeEnum.COI.ToString()))
        {
            // SubCountCoin reports whether the balance covered the price, and that result decides
            // between granting and the shortfall branch.
            isEnough = GameSettings.SubCountCoin(currency);
            if (!isEnough)
            {
                errorCode = -100;
            }
            else
            {
                //【Coin花费统计】
                UMengConstant.Buy(StackBuyInfo.buyName, 1, currency);
            }
        }
        else if (StackBuyInfo.CurrencyName.Equals(GameData.CurrencyTypeEnum.DIA.ToString()))
        {
            // Diamond spending is logged at 1000 times its value, the same coin-per-diamond rate
            // that ExchangeCurrency uses.
            isEnough = GameSettings.SubCountDiamond(currency);
            if (!isEnough)
            {
                errorCode = -101;
            }
            else
            {
                //【Diamond花费统计】
                UMengConstant.Buy(StackBuyInfo.buyName, 1, currency * 1000);
            }
        }
        else if (StackBuyInfo.CurrencyName.Equals(GameData.CurrencyTypeEnum.RMB.ToString()))
        {
			// Real money is charged by Payment, which calls BuyConfirmResult itself when done, so
			// this path returns without calling it here.
			InnerBuy();
            return;
        }

        BuyConfirmResult(isEnough, errorCode);
    }

	//打开商店
	protected static void OpenStore(GameObject obj) {
		GameObject exist = GameObject.FindGameObjectWithTag ("ViewStore");
		if (null == exist) {
			StoreController.Create (StackController, OpenStoreTabIndex, SceneConstant.commonController);
		} else {
			exist.GetComponent<StoreView> ().SetSelected (OpenStoreTabIndex);
		}
	}

	//【支付】结果
	public static void BuyConfirmResult(bool isEnough, int errorCode)
	{
		if (isEnough)
		{
			if (null != StackVoidStringDelegate)
			{
				// GetItem grants the item before the callback runs, and its toast text becomes the
				// callback argument.
				StackVoidStringDelegate.Invoke (GetItem(StackBuyInfo.ItemTypeName, StackBuyInfo.itemValue));
			}

			// When this success finished a top-up bought for another item (a different buyId after
			// at least one retry), the parked item is reloaded and checked again by
			// BuyLackCurrencySuccess.
			if (StackBuyLackItemCount >= 1 && null != StackBeforeBuyLackItemBuyInfo && StackBeforeBuyLackItemBuyInfo.buyId != StackBuyInfo.buyId)
			{
				InnerBuyInfo = StackBeforeBuyLackItemBuyInfo;
				InnerBuyName = StackBeforeBuyLackItemBuyName;
				InnerController = StackBeforeBuyLackItemController;
				InnerVoidStringDelegate = StackBeforeBuyLackItemVoidStringDelegate;
				InnerVoidGameObjectDelegate = StackBeforeBuyLackItemVoidGameObjectDelegate;
				BuyLackCurrencySuccess (null);
			}
		}
		else
		{
			CommonController commoncontroller = SceneConstant.commonController;
			// Shortfalls are not handled at all while an object tagged ViewGuide exists.
			if (
				!(bool)GameObject.FindGameObjectWithTag ("ViewGuide"))
			{
				if (errorCode == -100)
				{
					UMengConstant.OnEvent ("Lack", string.Format ("{0}", StackBuyInfo.buyName));

					// Shortfall example: a price of 5000 coins with 1200 held gives lackCoin 3800,
					// and the exchange entry suited to 3800 coins is offered.
					int lackCoin = StackBuyInfo.currencyValue - GameSettings.COIN_COUNT;
					SuitedShoInfo = ShopInfoModel.GetSuitedShopInfo (ShopInfo.TypeEnum.exchange.ToString(), lackCoin);
					if (SuitedShoInfo.currency.CurrencyName.Equals (GameData.CurrencyTypeEnum.DIA.ToString()))
					{
						int diamondNum = SuitedShoInfo.currency.currencyValue;
						// If the exchange itself costs more diamonds than are held, the dialog
						// shows instead the NumValue of a diamond pack covering that diamond gap.
						if (diamondNum > (int)GameSettings.DIAMOND_COUNT)
						{
							diamondNum = (int)ShopInfoModel.GetSuitedShopInfo (ShopInfo.TypeEnum.diamond.ToString(), diamondNum - GameSettings.DIAMOND_COUNT).currency.NumValue;
						}
						// The item is parked here so that a later ContinueBuyItemConfirm or top-up
						// success can come back to it.
						StackBeforeBuyLackItemBuyInfo = StackBuyInfo;
						StackBeforeBuyLackItemBuyName = StackBuyName;
						StackBeforeBuyLackItemController = StackController;
						StackBeforeBuyLackItemVoidStringDelegate = StackVoidStringDelegate;
						StackBeforeBuyLackItemVoidGameObjectDelegate = StackVoidGameObjectDelegate;
						ComponentConstant.CreateDialog (commoncontroller, StackController, string.Format (i18n.GetString (470), diamondNum, i18n.GetString (SuitedShoInfo.buyName)), new UIEventListener.VoidDelegate (BuyLackCurrencyConfirm), new UIEventListener.VoidDelegate (BuyLackCurrencyCancel));
					}
					else if (SuitedShoInfo.currency.CurrencyName.Equals (GameData.CurrencyTypeEnum.RMB.ToString()))
					{
						//是否显示货币不足弹出框
						if (Payment.NeedShowConfirmDialog4ItemLack2Pay() && !needShow4ItemNotEnough)
						{
							// Text 472 is shown only if Payment wants a confirmation and no
							// earlier top-up has fallen short; otherwise the top-up is bought
							// directly.
							ComponentConstant.CreateDialog (commoncontroller, StackController, string.Format (i18n.GetString (472), i18n.GetString (5), SuitedShoInfo.currency.NumValue, i18n.GetString (5)), new UIEventListener.VoidDelegate (BuyLackCurrencyConfirm), new UIEventListener.VoidDelegate (BuyLackCurrencyCancel));
						}
						else
						{
							BuyLackCurrencyConfirm(null);
						}
					}
				}
				else if (errorCode == -101)
				{
					UMengConstant.OnEvent ("Lack", string.Format ("{0}", StackBuyInfo.buyName));

					int lackDiamond = StackBuyInfo.currencyValue - GameSettings.DIAMOND_COUNT;
					SuitedShoInfo = ShopInfoModel.GetSuitedShopInfo (ShopInfo.TypeEnum.diamond.ToString(), lackDiamond);
					if (Payment.NeedShowConfirmDialog4ItemLack2Pay() && !needShow4ItemNotEnough)
					{
						ComponentConstant.CreateDialog (commoncontroller, StackController, string.Format (i18n.GetString (472), i18n.GetString (6), SuitedShoInfo.currency.NumValue, i18n.GetString (6)), new UIEventListener.VoidDelegate (BuyLackCurrencyConfirm), new UIEventListener.VoidDelegate (BuyLackCurrencyCancel));
					}
					else {
						BuyLackCurrencyConfirm(null);
					}
				}
				else if (errorCode == 10)
				{
					// Code 10 cancels quietly through the failure callback, with no alert.
					BuyCancel (null);
				}
				else
				{
					// Any other code, including -1000, shows alert 493, and both of its buttons
					// run BuyCancel.
					ComponentConstant.CreateAlert (commoncontroller, StackController, i18n.GetString (493), new UIEventListener.VoidDelegate (BuyCancel), new UIEventListener.VoidDelegate (BuyCancel));
				}
			}
		}
	}

	/// <summary>
	/// Buy the cancel.
	/// </summary>
	/// <param name="gameObject">Game object.</param>
	protected static void BuyCancel(GameObject gameObject)
	{
        if (null != StackVoidGameObjectDelegate)
        {
            // The failure callback is called with null, whichever button triggered the cancel.
            StackVoidGameObjectDelegate.Invoke(null);
        }
    }

	//【支付】
	private static void InnerBuy() {
		//显示Loading
		if (Payment.NeedShowPayLoading ())
		{
			GameObject[] gos = GameObject.FindGameObjectsWithTag ("DialogLoading");
			//如果存在，则强制干掉（避免菊花重叠）
			foreach (GameObject go in gos)
			{
				UnityEngine.Object.DestroyImmediate (go);
			}
			DialogLoadingController loading = ComponentConstant.CreateDialogLoading (SceneConstant.commonController, null, StackController, i18n.GetString (491));
		}
		//如果没有支付监听，将此处监听添加
		GameObject objPay = GameObject.FindGameObjectWithTag ("ObjPay");
		if (null == objPay)
		{
			GameObject objPayPrefab = (GameObject)Resources.Load ("Prefab/Component/ObjPay");
			GameObject objPayObj = (GameObject)UnityEngine.Object.Instantiate (objPayPrefab);
			objPayObj.name = "ObjPay";
		}
		// Payment reports back through BuyConfirmResult with the same success flag and error-code
		// arguments as the coin and diamond path.
		Payment.Pay (StackBuyInfo.buyId, new Payment.PayResultDelegate (BuyConfirmResult), null);
	}

	protected static void BuyLackCurrencyConfirm(GameObject gameObject)
	{
		UMengConstant.OnEvent ("Lack", string.Format ("{0}_OK", StackBuyInfo.buyName));

		// Parks the short item in the Inner fields, because the Buy below overwrites the Stack
		// fields with the top-up.
		InnerBuyInfo = StackBuyInfo;
		InnerBuyName = StackBuyName;
		InnerController = StackController;
		InnerVoidStringDelegate =StackVoidStringDelegate;
		InnerVoidGameObjectDelegate = StackVoidGameObjectDelegate;
		// The top-up keeps the original failure callback; its currency is granted by GetItem, and
		// then BuyLackCurrencySuccess decides what happens to the parked item.
		Buy(SuitedShoInfo.currency,
		    i18n.GetString (SuitedShoInfo.buyName),
		    StackController,new Constant.VoidStringDelegate (BuyLackCurrencySuccess), StackVoidGameObjectDelegate,new object[]{"InnerBuy"});
	}

	/// <summary>
	/// Buys the lack currency success.
	/// </summary>
	/// <param name="str">Result message.</param>
	protected static void BuyLackCurrencySuccess(string str)
	{
        // The str argument is ignored; affordability is rechecked from the live balances.
        string moneyName = string.Empty;
        int lackMoney = 0;
        ShopInfo shopInfo = null;

        bool isEnough = false;

        // Only coin and diamond prices are checked; for any other currency isEnough stays false
        // and lackMoney stays 0.
        int itemValue = InnerBuyInfo.currencyValue;
        if (InnerBuyInfo.CurrencyName.Equals(GameData.CurrencyTypeEnum.COI.ToString()))
        {
            isEnough = GameSettings.COIN_COUNT >= itemValue;
            moneyName = i18n.GetString(5);
            // lackMoney is the remaining gap, for example a 5000-coin price with 4200 coins held
            // leaves 800.
            lackMoney = itemValue - GameSettings.COIN_COUNT;
            shopInfo = ShopInfoModel.GetSuitedShopInfo(ShopInfo.TypeEnum.exchange.ToString(), lackMoney);
		}
        else if (InnerBuyInfo.CurrencyName.Equals(GameData.CurrencyTypeEnum.DIA.ToString()))
        {
            isEnough = GameSettings.DIAMOND_COUNT >= itemValue;
            moneyName = i18n.GetString(6);
            lackMoney = itemValue - GameSettings.DIAMOND_COUNT;
            shopInfo = ShopInfoModel.GetSuitedShopInfo(ShopInfo.TypeEnum.diamond.ToString(), lackMoney);
        }

        if (isEnough)
        {
			needShow4ItemNotEnough = false;
			//直接购买
			if (Payment.AutoPayAfterCharge ()) {
				BuyItemEnough (null);
			} else {
				ComponentConstant.CreateDialog (SceneConstant.commonController, StackController, string.Format (i18n.GetString (474), moneyName, InnerBuyName), new UIEventListener.VoidDelegate (BuyItemEnough), new UIEventListener.VoidDelegate (BuyCancel));
			}
        }
        else
        {
			needShow4ItemNotEnough = true;
			string shopType = string.Empty;
			// Alert 475 names the top-up amount, its currency, the remaining gap and the
			// originally requested item; it is skipped when the top-up currency is neither coin
			// nor diamond.
			if (SuitedShoInfo.currency.ItemTypeName.Equals(GameData.ItemTypeEnum.coin.ToString()))
			{
				shopType = i18n.GetString(5);
			}else if (SuitedShoInfo.currency.ItemTypeName.Equals(GameData.ItemTypeEnum.diamond.ToString()))
			{
				shopType = i18n.GetString(6);
			}

			if (!string.IsNullOrEmpty (shopType)) {
				ComponentConstant.CreateAlert (SceneConstant.commonController, StackController, string.Format (i18n.GetString (475), SuitedShoInfo.currency.NumValue, shopType, lackMoney, shopType, StackBeforeBuyLackItemBuyName), new UIEventListener.VoidDelegate (ContinueBuyItemConfirm), new UIEventListener.VoidDelegate (ContinueBuyItemCancel));
			}
        }
	}

	/// <summary>
	/// Buys the lack currency cancel.
	/// </summary>
	/// <param name="gameObject">Game object.</param>
	protected static void BuyLackCurrencyCancel(GameObject gameObject)
	{
		UMengConstant.OnEvent ("Lack", string.Format ("{0}_Cancel", StackBuyInfo.buyName));
        BuyCancel(gameObject);
    }

	/// <summary>
	/// Buys the item enough.
	/// </summary>
	/// <param name="gameObject">Game object.</param>
	protected static void BuyItemEnough(GameObject gameObject)
	{
		// Buys the parked item as a nested purchase; if it still falls short, the shortage branch
		// runs again with the retry count kept.
		StackBuyLackItemCount++;
		Buy (InnerBuyInfo, InnerBuyName, InnerController, InnerVoidStringDelegate, InnerVoidGameObjectDelegate, new object[]{"InnerBuy" });
	}

	protected static void ContinueBuyItemConfirm(GameObject gameObject)
	{
		// Retries the snapshotted item as a nested purchase, owned by the current StackController
		// rather than the snapshotted one.
		Buy (StackBeforeBuyLackItemBuyInfo, StackBeforeBuyLackItemBuyName, StackController, StackBeforeBuyLackItemVoidStringDelegate, StackBeforeBuyLackItemVoidGameObjectDelegate, new object[]{"InnerBuy" });
	}

	protected static void ContinueBuyItemCancel(GameObject gameObject)
	{
		if (null != StackBeforeBuyLackItemVoidGameObjectDelegate)
		{
			// Cancelling here returns to the original caller's failure callback, not the top-up's.
			StackBeforeBuyLackItemVoidGameObjectDelegate.Invoke (null);
		}
	}

	/// <summary>
	/// Converts through coins, with one diamond worth 1000 coins and one real-money unit worth
	/// 10000. Target index 2 is coins, 1 is diamonds and 0 is real money, so 3 diamonds gives 3000,
	/// 3.0 or 0.3. An unknown source counts as 0, and an unknown index returns 0.
	/// </summary>
	public static float ExchangeCurrency(string sourceCurrencyName, int sourceValue, int targetCurrencyIndex)
	{
		int coinValue = 0;
		if (sourceCurrencyName.Equals (GameData.CurrencyTypeEnum.COI.ToString ()))
		{
			coinValue = sourceValue;
		}
		else if (sourceCurrencyName.Equals (GameData.CurrencyTypeEnum.DIA.ToString ()))
		{
			coinValue = sourceValue * 1000;
		}
		else if (sourceCurrencyName.Equals (GameData.CurrencyTypeEnum.RMB.ToString ()))
		{
			coinValue = sourceValue * 1000 * 10;
		}
		else {
		}

		switch (targetCurrencyIndex)
		{
		case 2 :
			return coinValue;
		case 1 :
			return coinValue / 1000.0f;
		case 0 :
			return coinValue / 1000.0f / 10.0f;
		default :
			return 0.0f;
		}
	}

	public static string GetItem (string itemName, int itemValue)
	{
		//物体类型字段返回数字是不准确的，建议提供物体类型字符
		string itemTypeName = string.Empty;
		int itemCount = itemValue;

		string toastMessage = string.Empty;

		// Each branch adds itemValue of its kind to GameSettings and picks the name used in the
		// default toast.
		if (itemName.Equals (GameData.ItemTypeEnum.coin.ToString ()))
		{
			GameSettings.AddCountCoin (itemValue);
			itemTypeName = i18n.GetString (5);
		}
		else if (itemName.Equals (GameData.ItemTypeEnum.diamond.ToString ()))
		{
			GameSettings.AddCountDiamond (itemValue);
			itemTypeName = i18n.GetString (6);
		}
		else if (itemName.Equals (GameData.ItemTypeEnum.gas.ToString ()))
		{
			GameSettings.AddCountGas (itemValue);
			itemTypeName = i18n.GetString (7);
		}
		else if (itemName.Equals (GameData.ItemTypeEnum.n2o.ToString ()))
		{
			GameSettings.AddCountN2O (itemValue);
			itemTypeName = i18n.GetString (8);
		}
		else if (itemName.Equals (GameData.ItemTypeEnum.dash.ToString ()))
		{
			GameSettings.AddCountDash (itemValue);
			itemTypeName = i18n.GetString (9);
		}
		else if (itemName.Equals (GameData.ItemTypeEnum.magnet.ToString ()))
		{
			GameSettings.AddCountMagnet (itemValue);
			itemTypeName = i18n.GetString (10);
		}
		else if (itemName.Equals (GameData.ItemTypeEnum.car.ToString ()))
		{
			CarView carView = null;
			GameObject go = GameObject.FindGameObjectWithTag ("UIRoot");
			if (null != go)
			{
				carView = go.GetComponent<CarView> ();
			}
			// For cars, itemValue is an item id that can unlock several cars; each gets its own
			// toast line, and itemCount becomes the number of cars.
			List<CarInfo> carInfoList = CarInfoModel.GetCarInfoListByItemId(itemValue);
			foreach (CarInfo carInfo in carInfoList)
			{
				GameSettings.UnlockCar (carInfo);
                string result = string.Format (i18n.GetString (494), i18n.GetString (carInfo.buyName), 1);

				if (string.IsNullOrEmpty (toastMessage))
				{
					toastMessage += result;
				}
				else
				{
					toastMessage = toastMessage + "\n" + result;
				}

				// The visible car view is refreshed only when the unlocked car is the selected
				// one.
				if (null != carView && carInfo.carId == CarInfoModel.GetSelected ().carId)
				{
					carView.ShowCarLocked (carInfo);
				}
			}
			itemCount = carInfoList.Count;
		}
		else if (itemName.Equals (GameData.ItemTypeEnum.upgrade.ToString ()))
		{
		}
		else if (itemName.Equals (GameData.ItemTypeEnum.paint.ToString ()))
		{
		}
		else if (itemName.Equals (GameData.ItemTypeEnum.gift.ToString ()))
		{
			GiftInfo giftInfo = GiftInfoModel.GetGiftInfoById (itemValue);
			GameSettings.GotGift (giftInfo);

			// Gift contents are granted by recursion, with one toast line per contained item.
			foreach (GiftItemInfo gii in giftInfo.giftItemInfoList)
			{
				string result = GetItem (gii.itemName, gii.itemValue);

				if (string.IsNullOrEmpty (toastMessage))
				{
					toastMessage += result;
				}
				else
				{
					toastMessage = toastMessage + "\n" + result;
				}
			}
		}
		else if (itemName.Equals (GameData.ItemTypeEnum.level.ToString ()))
		{
        }
		else if (itemName.Equals (GameData.ItemTypeEnum.treasure.ToString()))
		{
		}
		// Upgrade, paint, level and treasure items grant nothing here; like unknown names, they
		// fall through with an empty type name.
		TitleBarInfoWidget.UpdateDataAfterGetReward ();

		string result2;
		// Without per-item lines, the toast is text 494 with the type name and count; for example,
		// a coin item of 500 gives the coin name and 500.
		if (string.IsNullOrEmpty (toastMessage))
		{
			result2 = string.Format (i18n.GetString (494), itemTypeName, itemCount);
		}
		else
		{
			result2 = toastMessage;
		}
		return result2;
	}
}
