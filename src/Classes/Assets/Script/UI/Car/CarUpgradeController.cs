/*
 * Runs the car upgrade panel. Create instantiates the prefab, pushes it onto the CarController and
 * calls Init with that controller, the CarView and the UI root. Each of the four stat buttons
 * looks up a BuyInfo from the car's matching d-value and starts a purchase. On completion it
 * raises the stat through GameSettings, refreshes that row, logs an event and checks help, then
 * calls upgradedDelegate followed by upgradeDelegate. Upgrade-all buys carInfo.dAll and raises all
 * four stats. Back either closes the panel or pushes it back onto the controller.
 */
using UnityEngine;
using System.Collections.Generic;

public class CarUpgradeController : AbstractController {
	////////////////////////// data //////////////////////////
	private AbstractController current;
    private CarView carView;//UIRoot
    private GameObject truck;
    private CarUpgradeView carUpgradeView;

    /// <summary>
    /// Both delegates are called without a null check after every upgrade, so callers of Create
    /// must supply non-null delegates.
    /// </summary>
    private Constant.VoidVoidDelegate upgradeDelegate;
    private Constant.VoidVoidDelegate upgradedDelegate;

    void Awake() {
		carUpgradeView = GetComponent<CarUpgradeView>();
		carUpgradeView.onClickMaxspeedUpgrade = new UIEventListener.VoidDelegate(OnClickMaxspeedUpgrade);
		carUpgradeView.onClickAcceleUpgrade   = new UIEventListener.VoidDelegate(OnClickAcceleUpgrade);
		carUpgradeView.onClickControlUpgrade  = new UIEventListener.VoidDelegate(OnClickControlUpgrade);
		carUpgradeView.onClickCrashUpgrade    = new UIEventListener.VoidDelegate(OnClickCrashUpgrade);
		carUpgradeView.onClickAllUpgrade      = new UIEventListener.VoidDelegate(OnClickAllUpgrade);
		carUpgradeView.onClickPaint           = new UIEventListener.VoidDelegate(OnClickPaint);
	}
	
	void Start() {
		if(null == GameObject.FindGameObjectWithTag(GameObjectTag.ViewGuide)) {
			UMengConstant.CheckFirstCarUpView();
		}
	}

	private void OnClickMaxspeedUpgrade(GameObject sender) {
		/************ buy ************/
		CarInfo carInfo = CarInfoModel.GetSelected();
		BuyInfo check = BuyInfoModel.GetInfo(carInfo.dMaxspeed);
		// current is the CarController that Create passed into Init, and it is handed to the
		// purchase flow.
		BuyInfoModel.Buy(check, null, current, OnMaxspeedUpgradeComplete, null);
	}
	
	private void OnMaxspeedUpgradeComplete(string label) {
		CarInfo carInfo = CarInfoModel.GetSelected();
		// Passes null for the level here, while OnAllUpgradeComplete passes an explicit level for
		// each stat.
		GameSettings.UpgradeLevelMaxspeed(carInfo, null);
		carUpgradeView.UpdateMaxspeed(carInfo);
		// The label reads perMaxspeed after the upgrade, so it logs the new level.
		UMengConstant.OnEvent("CarUp", string.Format("{0}_Max_{1}", carInfo.name, Utils.FormatDoubleDigit(carInfo.perMaxspeed)));
		CheckUpgShowHelp();
		// upgradedDelegate runs before upgradeDelegate, and every completion handler keeps this
		// order.
		upgradedDelegate();
		upgradeDelegate();
	}
	
	private void OnClickAcceleUpgrade(GameObject sender) {
		/************ buy ************/
		CarInfo carInfo = CarInfoModel.GetSelected();
		BuyInfo check = BuyInfoModel.GetInfo(carInfo.dAccele);
		BuyInfoModel.Buy(check, null, current, OnAcceleUpgradeComplete, null);
	}
	
	private void OnAcceleUpgradeComplete(string label) {
		CarInfo carInfo = CarInfoModel.GetSelected();
		GameSettings.UpgradeLevelAccele(carInfo, null);
		carUpgradeView.UpdateAccele(carInfo);
		UMengConstant.OnEvent("CarUp", string.Format("{0}_Acc_{1}", carInfo.name, Utils.FormatDoubleDigit(carInfo.perAccele)));
		CheckUpgShowHelp();
		upgradedDelegate();
		upgradeDelegate();
	}
	
	private void OnClickControlUpgrade(GameObject sender) {
		/************ buy ************/
		CarInfo carInfo = CarInfoModel.GetSelected();
		BuyInfo check = BuyInfoModel.GetInfo(carInfo.dControl);
		BuyInfoModel.Buy(check, null, current, OnControlUpgradeComplete, null);
	}
	
	private void OnControlUpgradeComplete(string label) {
		CarInfo carInfo = CarInfoModel.GetSelected();
		GameSettings.UpgradeLevelControl(carInfo, null);
		carUpgradeView.UpdateControl(carInfo);
		UMengConstant.OnEvent("CarUp", string.Format("{0}_Con_{1}", carInfo.name, Utils.FormatDoubleDigit(carInfo.perControl)));
		CheckUpgShowHelp();
		upgradedDelegate();
		upgradeDelegate();
	}
	
	private void OnClickCrashUpgrade(GameObject sender) {
		/************ buy ************/
		CarInfo carInfo = CarInfoModel.GetSelected();
		BuyInfo check = BuyInfoModel.GetInfo(carInfo.dCrash);
		BuyInfoModel.Buy(check, null, current, OnCrashUpgradeComplete, null);
	}
	
	private void OnCrashUpgradeComplete(string label) {
		CarInfo carInfo = CarInfoModel.GetSelected();
		GameSettings.UpgradeLevelCrash(carInfo, null);
		carUpgradeView.UpdateCrash(carInfo);
		UMengConstant.OnEvent("CarUp", string.Format("{0}_Str_{1}", carInfo.name, Utils.FormatDoubleDigit(carInfo.perCrash)));
		CheckUpgShowHelp();
		upgradedDelegate();
		upgradeDelegate();
	}
	
	private void OnClickAllUpgrade(GameObject sender) {
		/************ buy ************/
		CarInfo carInfo = CarInfoModel.GetSelected();
		// dAll is already a BuyInfo, so it is used directly, unlike the single-stat buttons that
		// look theirs up through GetInfo.
		BuyInfo check = carInfo.dAll;
        BuyInfoModel.Buy(check, null, current, OnAllUpgradeComplete, null);
	}
	
	private void OnAllUpgradeComplete(string label) {
		CarInfo carInfo = CarInfoModel.GetSelected();
    	// Each stat is set to one less than its maximum; for example, a maxPerMaxspeed of 5 passes
    	// 4. Each row is refreshed right after its stat changes.
    	GameSettings.UpgradeLevelMaxspeed(carInfo, carInfo.maxPerMaxspeed-1);
    	carUpgradeView.UpdateMaxspeed(carInfo);
    	GameSettings.UpgradeLevelAccele(carInfo, carInfo.maxPerAccele-1);
    	carUpgradeView.UpdateAccele(carInfo);
    	GameSettings.UpgradeLevelControl(carInfo, carInfo.maxPerControl-1);
    	carUpgradeView.UpdateControl(carInfo);
    	GameSettings.UpgradeLevelCrash(carInfo, carInfo.maxPerCrash-1);
    	carUpgradeView.UpdateCrash(carInfo);
    	UMengConstant.OnEvent("CarUp", string.Format("{0}_Full", carInfo.name));
    	CheckUpgShowHelp();
    	upgradedDelegate();
    	upgradeDelegate();
	}
	
	/// <summary>
	/// The help check is skipped while an object tagged ViewGuide exists.
	/// </summary>
	private void CheckUpgShowHelp() {
		if(null == GameObject.FindGameObjectWithTag(GameObjectTag.ViewGuide)) {
			UMengConstant.CheckFirstCarUpOK();
		}
	}

	private void OnClickPaint(GameObject sender) {
		// The paint button hands control to CarView.goInstallTrade.
		carView.goInstallTrade(sender);
	}
	
	/************************ public ************************/
	
	private void Init(AbstractController current, CarView carView, 
    	              GameObject truck, Constant.VoidVoidDelegate upgradeDelegate, 
    	              Constant.VoidVoidDelegate upgradedDelegate) {
		// All five references are stored before anything else runs, because the click handlers and
		// Back read them later.
		this.current = current;
		this.carView = carView;
		this.truck = truck;
		this.upgradeDelegate = upgradeDelegate;
		this.upgradedDelegate = upgradedDelegate;
		/************ move ************/
		this.carView.panelUpgrade.GetComponent<SwitchWidget>().In();
		/************ paint ************/
		if(carView.IsEntryGarage) {
			carUpgradeView.btnPaint.Hide();
		}
		
		//Show help
		Invoke("InitInvoke", 0.2f);
	}
	
	/// <summary>
	/// Runs 0.2 s after Init, through the Invoke call there, and adds the assistant widget to this
	/// panel.
	/// </summary>
	protected void InitInvoke() {
		ItemAssistantWidget.Create(this.gameObject, 0, ItemAssistantWidget.btm, null, false, null);
	}
	
	public override void Back(GameObject sender) {
		// Hide4Upgrade reports whether the panel may close. If it may, the car performance display
		// is refreshed, the panel slides out and it is removed 0.1 s later.
		if(GameObject.FindGameObjectWithTag(GameObjectTag.UIRoot).GetComponent<CarView>().Hide4Upgrade()) {
			GameObject.FindGameObjectWithTag(GameObjectTag.UIRoot).GetComponent<CarView>().UpdateCarPerformance(CarInfoModel.GetSelected());
			MoveOut();
			Invoke("BackInvoke", 0.1f);
		} else {
			// If the panel may not close, it is pushed back onto the CarController on the UI root,
			// which Create stored as truck.
			truck.GetComponent<CarController>().PushView(this);
		}
	}

	protected void BackInvoke() {
		this.Remove();
	}

	/************************ static ************************/

	public static GameObject Create(Constant.VoidVoidDelegate upgradeDelegate, 
	                                Constant.VoidVoidDelegate upgradedDelegate) {
		/************ prefab ************/
		GameObject view = (GameObject)GameObject.Instantiate(Resources.Load(AssetBundleConstant.PREFAB_VIEW__VIEW_CAR_UPGRADE));
		GameObject UIRoot = GameObject.FindGameObjectWithTag(GameObjectTag.UIRoot);
		/************ layout ************/
		GameObject target = GameObject.FindGameObjectWithTag(GameObjectTag.PanelRoot);
		view.transform.parent = target.transform;
		//------"SwitchWidget.cs"------
		SwitchWidget switchWidget = view.GetComponent<SwitchWidget>();
		if(null == switchWidget) {
			view.transform.localPosition = target.transform.localPosition;
		} else {
			view.transform.localPosition = switchWidget.vectorFrom;
		}
		//------"SwitchWidget.cs"------
		view.transform.localScale = target.transform.localScale;
		view.transform.localEulerAngles = target.transform.localEulerAngles;
		AbstractController nextController = view.GetComponent<CarUpgradeController>();
		UIRoot.GetComponent<CarController>().PushView(nextController);
		// The CarController is passed as current, and the UI root object is passed as truck for
		// Back to use.
		view.GetComponent<CarUpgradeController>().Init(UIRoot.GetComponent<CarController>(), 
                                                       UIRoot.GetComponent<CarView>(), 
                                                       UIRoot, upgradeDelegate, 
                                                       upgradedDelegate);
        // Returns the panel GameObject rather than the controller component.
        return view;
    }
	
	public void MoveOut() {
		GetComponent<SwitchWidget>().Out();
	}
}
