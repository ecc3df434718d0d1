/*
 * Controls the car paint screen. Create instantiates the paint prefab under the panel root, pushes
 * it onto the CarController on the UI root, runs Init and keeps the result as the static instance.
 * A buy click first checks whether the selected car is locked: if it is, a dialog offers
 * buyDelegate; if not, it buys the paint id the view is tracking, and OnComplete unlocks that
 * paint and logs it. Back compares the current paint index with the one recorded at Init,
 * refreshes the car view, slides the panel out and removes it after 0.1 s.
 */
using UnityEngine;
using System.Collections.Generic;

public class CarPaintController : AbstractController {
    private CarPaintView carPaintView;

    private CommonController currentController;
    private AbstractController nextController;
    
    /// <summary>
    /// Set by Create and cleared by Back, so the next GetInstance call after leaving the screen
    /// builds a fresh panel.
    /// </summary>
    private static CarPaintController instance;
    private UIEventListener.VoidDelegate buyDelegate;
    /// <summary>
    /// Paint index of the selected car as recorded at Init; Back compares against it to detect
    /// whether the paint changed during this visit.
    /// </summary>
    private int indexTemp;

    /// <summary>
    /// Unity runs every Awake before any Start, so onClickBuy is assigned here before
    /// CarPaintView.Start copies it into the buy button.
    /// </summary>
    void Awake() {
		carPaintView = GetComponent<CarPaintView>();
		carPaintView.onClickBuy = new UIEventListener.VoidDelegate(OnClickBuy);
	}
	
	void Start() {
		UMengConstant.CheckFirstCarPaintView();
	}
	
	private void OnClickBuy(GameObject sender) {
		CarInfo carInfo = CarInfoModel.GetSelected();
		if(carInfo.locked) {
			// buyDelegate is whatever Create received, which is null when the panel was built
			// through GetInstance.
			ComponentConstant.CreateDialog(currentController, nextController, i18n.GetString(StringData.DIALOG_BUY_CAR_FIRST), buyDelegate, null);
		} else {
			// The buy id comes from the paint that ResetBtnBuy last reported to the view;
			// OnComplete runs only once the purchase finishes.
			BuyInfoModel.Buy(carPaintView.GetPaintBuyId(), null, nextController, OnComplete, null);
		}
	}
	
	private void OnComplete(string label) {
		carPaintView.UnlockPaint();
		// This must follow UnlockPaint, because that call stores the bought paint as the selected
		// index, which the event label then reads.
		UMengConstant.OnEvent("Color", string.Format("{0}_{1}", CarInfoModel.GetSelected().name, Utils.FormatDoubleDigit(GameSettings.GetIndexCarPaint(CarInfoModel.GetSelected()))));
	}
	
	/************************ public ************************/
	
	public void Init() {
		// Recorded before the list is rebuilt, so Back can tell whether a different paint ended up
		// selected.
		indexTemp = GameSettings.GetIndexCarPaint(CarInfoModel.GetSelected());
		carPaintView.InitPaintList();
	}
	
	/// <summary>
	/// Stores the collaborators first, because OnClickBuy and the dialog read them later, and then
	/// rebuilds the list.
	/// </summary>
	public void Init(CommonController currentController, AbstractController nextController, 
	    UIEventListener.VoidDelegate buyDelegate) {
		this.currentController = currentController;
		this.nextController    = nextController;
		this.buyDelegate       = buyDelegate;
		Init();
	}
	
	public override void Back(GameObject sender) {
		// The first-time check fires only when the selected paint index differs from the one at
		// Init.
		if(indexTemp != GameSettings.GetIndexCarPaint(CarInfoModel.GetSelected())) {
			UMengConstant.CheckFirstCarPaintOK();
		}
		instance = null;
		// Applies the selected car's assetBundle to the car view before it is hidden, so the
		// chosen paint shows on return.
		GameObject.FindGameObjectWithTag(GameObjectTag.UIRoot).GetComponent<CarView>().UpdateCarPaint(CarInfoModel.GetSelected().assetBundle);
		GameObject.FindGameObjectWithTag(GameObjectTag.UIRoot).GetComponent<CarView>().Hide4Paint();
		MoveOut();
		// The 0.1 s delay lets the SwitchWidget slide-out start before Remove takes the panel
		// away.
		Invoke("BackInvoke", 0.1f);
	}
	
	protected void BackInvoke() {
		this.Remove();
	}

	/************************ static ************************/

	public static CarPaintController GetInstance() {
		// Creates the panel with no current controller and no buy delegate, so a locked-car dialog
		// would get a null delegate.
		if(null == instance) {
			Create(null, null);
		}
		return instance;
	}

	/// <summary>
	/// Does these steps in order: instantiate the prefab, parent it under the PanelRoot object,
	/// position it, push it onto the CarController, call Init, then store it as instance.
	/// </summary>
	public static CarPaintController Create(CommonController currentController, UIEventListener.VoidDelegate buyDelegate) {
		/************ instance ************/
		GameObject view = (GameObject)GameObject.Instantiate(Resources.Load(AssetBundleConstant.PREFAB_VIEW__VIEW_CAR_PAINT));
		GameObject UIRoot = GameObject.FindGameObjectWithTag(GameObjectTag.UIRoot);
		/************ layout ************/
		GameObject target = GameObject.FindGameObjectWithTag(GameObjectTag.PanelRoot);
		view.transform.parent = target.transform;
		//------"SwitchWidget.cs"------
		SwitchWidget switchWidget = view.GetComponent<SwitchWidget>();
		// Without a SwitchWidget the view sits at the target's position; with one it starts at
		// vectorFrom so it can slide in.
		if(null == switchWidget) {
			view.transform.localPosition = target.transform.localPosition;
		} else {
			view.transform.localPosition = switchWidget.vectorFrom;
		}
		//------"SwitchWidget.cs"------
		view.transform.localScale = target.transform.localScale;
		view.transform.localEulerAngles = target.transform.localEulerAngles;
		AbstractController nextController = view.GetComponent<CarPaintController>();
		// The controller is pushed before Init, so the CarController already holds it when Init
		// runs.
		UIRoot.GetComponent<CarController>().PushView(nextController);
		view.GetComponent<CarPaintController>().Init(currentController, 
			                                         UIRoot.GetComponent<CarController>(), 
			                                         buyDelegate);
		instance = view.GetComponent<CarPaintController>();
		return instance;
	}
	
	public void MoveOut() {
		GetComponent<SwitchWidget>().Out();
	}

	/// <summary>
	/// Signature that CarPaintView.ResetBtnBuy matches; each paint item calls it to report its
	/// paint, index and x position.
	/// </summary>
	public delegate void DelResetBtnBuy(PaintInfo paintInfo, int paintIndex, float posX);
}
