/*
 * Runs the screen offered after a lost race, where the player can pay to repair the selected car,
 * buy a trial of car 11, or buy a treasure exchange. Create builds the prefab, pushes it onto the
 * ResultController found on UIRoot, and then hands that controller to InitItemAssistantWidget.
 * Before that, Awake has already bound the view's button delegates to the handlers here. Each
 * purchase goes through BuyInfoModel.Buy with ac as its owner, and the success handlers log an
 * analytics event, show a toast and, for repair and trial, update the view.
 */
using System;
using UnityEngine;

public class AfterLoseController : AbstractController
{
    private AfterLoseView view;
    
        private AbstractController ac;
        /// <summary>
        /// Set only when a trial purchase succeeds; null means no trial was bought, so Back leaves
        /// the current car selection alone.
        /// </summary>
        private int? carId;

	public AfterLoseController()
	{
	}
    
    private void Awake() {
        view = GetComponent<AfterLoseView>();
        view.BackDelegate = new UIEventListener.VoidDelegate (Back);
        view.WrenchRepairDelegate = new UIEventListener.VoidDelegate (RepairTheCar);
        view.WrenchRepairFailureDelegate = new UIEventListener.VoidDelegate (RepairTheCarFailure);
        view.CarTryDelegate = new UIEventListener.VoidDelegate (TryTheCar);
        view.CarTryFailureDelegate = new UIEventListener.VoidDelegate (TryTheCarFailure);
        view.TreasureExchangeDelegate = new UIEventListener.VoidDelegate (ExchangeTreasure);
    }
    
    private void Start ()
	{

	}
   
        private void RepairTheCar(GameObject gameObject) {
            CarInfo carInfo = CarInfoModel.GetSelected ();
            BuyInfo buyInfo = carInfo.repairValueBuyInfo;
            // No failure callback is passed, so cancelling or failing the purchase leaves this
            // screen unchanged; ac must already have been set by InitItemAssistantWidget.
            BuyInfoModel.Buy(buyInfo, null, ac, repairTheCarSuccess, null);
        }

        private void repairTheCarSuccess(string str)
        {
			UMengConstant.OnEvent ("Exchange", string.Format ("Fail_Style1_{0}", Utils.FormatDoubleDigit (LevelInfoModel.GetSelected ().levelId)));
            CarInfo carInfo = CarInfoModel.GetSelected();
            // Repair raises each of the four upgrade tracks to one below its maximum, for example
            // a maximum of 5 sets level 4.
            GameSettings.UpgradeLevelMaxspeed (carInfo, carInfo.upgradeLevelMaxspeedMax - 1);
            GameSettings.UpgradeLevelAccele (carInfo, carInfo.upgradeLevelAcceleMax - 1);
			GameSettings.UpgradeLevelControl(carInfo,carInfo.upgradeLevelControlMax-1);
            GameSettings.UpgradeLevelCrash (carInfo, carInfo.upgradeLevelCrushMax - 1);
            ToastWidget.Toast(gameObject, i18n.GetString(480));
            // Rebinds the first offer to its failure delegate, so a second tap shows alert 481
            // instead of buying again.
            view.BuyedItem01();
        }

        private void RepairTheCarFailure(GameObject gameObject) {
            ComponentConstant.CreateAlert (null, ac, i18n.GetString (481), null, null);
        }

        private void TryTheCar(GameObject gameObject) {
            CarInfo carInfo = CarInfoModel.GetCarInfo (11);
            BuyInfoModel.Buy (carInfo.tryBuyId, i18n.GetString (carInfo.buyName), ac, tryTheCarSuccess, null);
        }

        private void tryTheCarSuccess(string str)
        {
			UMengConstant.OnEvent ("Exchange", string.Format ("Fail_Style2_{0}", Utils.FormatDoubleDigit (LevelInfoModel.GetSelected ().levelId)));
            ToastWidget.Toast(gameObject, str);
            // Recorded here but applied only in Back, which selects this car when the screen
            // closes.
            carId = 11;
            view.BuyedItem02();
        }

        private void TryTheCarFailure(GameObject gameObject)
        {
            ComponentConstant.CreateAlert (null, ac, i18n.GetString (482), null, null);
        }

        private void ExchangeTreasure(GameObject gameObject)
        {
            ShopInfo shopInfo = ShopInfoModel.GetShopInfo (15);
            BuyInfoModel.Buy(shopInfo.currency, i18n.GetString (shopInfo.buyName), ac, buyTreasureSuccess, null);
        }

        private void buyTreasureSuccess(string str)
        {
			UMengConstant.OnEvent ("Exchange", string.Format ("Fail_Style3_{0}", Utils.FormatDoubleDigit (LevelInfoModel.GetSelected ().levelId)));
            // The view is not updated here, so the exchange offer stays buyable after a success.
            ToastWidget.Toast(gameObject, str);
        }

        private void InitItemAssistantWidget (AbstractController baseController,ItemPlayerResultWidget ipr) {
            // Purchases started from this screen use the ResultController passed in by Create as
            // their owning controller.
            this.ac = baseController;
            //创建动态按钮条
            ItemAssistantWidget.Create(gameObject, 0, ItemAssistantWidget.btm, null, false, null);
            view.Init(ipr);
        }

        public override void Back(GameObject gameObject) {
            // Selects the trial car before Remove, so the choice takes effect as this screen
            // closes.
            if (null!=carId) {
                CarInfoModel.ChooseTheCar((int) carId);
            }
            Remove ();
        }
        
        public static AbstractController Create(GameObject rootGameObject, ItemPlayerResultWidget ipr) {
            GameObject go = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/View/ViewResultAfterLose"));
    	    GameObject uiRoot = GameObject.FindGameObjectWithTag("UIRoot");
            go.transform.parent = rootGameObject.transform;
            // Local position, scale and rotation are copied from the parent's own local values
            // rather than reset to identity.
            go.transform.localPosition = rootGameObject.transform.localPosition;
            go.transform.localScale = rootGameObject.transform.localScale;
            go.transform.localEulerAngles = rootGameObject.transform.localEulerAngles;
            AbstractController child = go.GetComponent<AfterLoseController>();
            // PushView runs before InitItemAssistantWidget, so the screen is on the
            // ResultController's stack before its view is filled in.
            uiRoot.GetComponent<ResultController>().PushView(child);
            go.GetComponent<AfterLoseController>().InitItemAssistantWidget(uiRoot.GetComponent<ResultController>(),ipr);
            return child;
        }
}
