/*
 * Walks the player through the car screen in four steps. Two chat lines are advanced by mask taps,
 * then a navigation button on CarView is highlighted, then one more chat line is shown. The last
 * step highlights the upgrade button on the CarUpgradeView held by mView. Highlighted taps are
 * forwarded to each widget's own mActionDelegate, and the first upgrade tap reports the end of the
 * guide, marks it finished and removes it.
 */
using System.Collections.Generic;
using UnityEngine;

public class SimpleCarGuide : AbstractGuide {
	private CarView mView;
	private CarUpgradeView mUpgradeView;

	/// <summary>
	/// i18n string ids for Step01, shown one per tap and selected by index.
	/// </summary>
	private static int[] mInfos = new int[] {
		598, 599
	};

	private int index = 0;
	/// <summary>
	/// Counts upgrade taps in Step04; the guide ends once it reaches 1.
	/// </summary>
	private int upIndex = 0;
	// for进入车库的引导条件
	void Awake() {
		UMengConstant.CheckFirstIntoCarGuide();
	}
	
	public void Init(CarView controller){
		mView = controller;
		InheritComponent(this.GetComponent<AbstractGuide>(), new UIEventListener.VoidDelegate(SkipSimple),
		                 AbstractGuide.StepEnum.car.ToString());
		stepIndex = 0;
		mStepDelegateList = new BetterList<Constant.VoidVoidDelegate>();
		mStepDelegateList.Add(Step01);
		mStepDelegateList.Add(Step02);
		mStepDelegateList.Add(Step03);
		mStepDelegateList.Add(Step04);
		mStepDelegateList[stepIndex].Invoke();
	}
	
	public static void Create(GameObject parent, int depth, CarView view) {
		GameObject go = CreateGuide(parent, depth);
		go.AddComponent<SimpleCarGuide>();
		go.GetComponent<SimpleCarGuide>().Init(view);
	}
	
	void Step01() {
		if(null == mItemAssistantWidget) {
			mItemAssistantWidget = ItemAssistantWidget.Create(this.gameObject, mask.depth,
				ItemAssistantWidget.btm, string.Empty, true, null);
		}
		float delayTime = mItemAssistantWidget.PrintChat(i18n.GetString(mInfos[index]), true);
		this.Invoke("Step01Invoke", delayTime);
		SpeedUpChatMsg("Step01Invoke");

	}
	
	protected void Step01Invoke()
	{
		SetMaskDelegate(Step01Event01);
		SetLabelTip(i18n.GetString(606));		
	}


	
	void Step01Event01(GameObject go)
	{
		index++;
		SetMaskDelegate(null);
		SetLabelTip(null);
		// With two ids, the first tap makes index 1 and Step01 prints the second line; the second
		// tap makes it 2 and moves on.
		if(index >= mInfos.Length) {
			NextStep();
		} else {
			Step01();
		}
	}

	void Step02() {
		if(null == mItemAssistantWidget) {
			mItemAssistantWidget = ItemAssistantWidget.Create(this.gameObject, mask.depth,
			                                                  ItemAssistantWidget.btm, string.Empty, true, null);
		}
		float delayTime = mItemAssistantWidget.PrintChat(i18n.GetString(600), false);
		this.Invoke("Step02Invoke", delayTime);
		SpeedUpChatMsg("Step02Invoke");
		
	}

	protected void Step02Invoke()
	{
		mView.mNavigationMtrlGoToAssistant.ShowGuide(null, mask.depth, 2, 614, Step02Event01);
	}
	
	
	void Step02Event01(GameObject go)
	{
		// The CarView is re-enabled before the tap is forwarded to the navigation button's own
		// action.
		mView.EnableView();
		mView.mNavigationMtrlGoToAssistant.HideGuide(null, mask.depth);
		mView.mNavigationMtrlGoToAssistant.mActionDelegate(go);
		NextStep();
	}

	void Step03() {
		if(null == mItemAssistantWidget) {
			mItemAssistantWidget = ItemAssistantWidget.Create(this.gameObject, mask.depth,
			                                                  ItemAssistantWidget.btm, string.Empty, true, null);
		}
		float delayTime = mItemAssistantWidget.PrintChat(i18n.GetString(601), false);
		this.Invoke("Step03Invoke", delayTime);
		SpeedUpChatMsg("Step03Invoke");
		
	}
	
	protected void Step03Invoke()
	{
		SetMaskDelegate(Step03Event01);
		SetLabelTip(i18n.GetString(606));		
	}
	
	
	void Step03Event01(GameObject go)
	{
		SetMaskDelegate(null);
		SetLabelTip(null);
		NextStep();
	}

	void Step04() {

		// The upgrade view is read from mView only at the start of this last step, not in Init.
		mUpgradeView = mView.mUpgradeViewGameObject.GetComponent<CarUpgradeView>();
		if(null == mItemAssistantWidget) {
			mItemAssistantWidget = ItemAssistantWidget.Create(this.gameObject, mask.depth,
			                                                  ItemAssistantWidget.btm, string.Empty, true, null);
		}
		mItemAssistantWidget.HideChat();

		// Reset so each run of this step counts taps from zero.
		upIndex = 0;
		mUpgradeView.mUpgradeWidget.mUpgradeButton.ShowGuide(null, mask.depth,
					3, 615, Step04Event01, new Vector3[] { new Vector3(-60,0,0), new Vector3(-64,0,0)});
	}
	
	void Step04Event01(GameObject go)
	{
		mUpgradeView.mUpgradeWidget.mUpgradeButton.mActionDelegate(go);
		upIndex++;
		// Since upIndex starts at 0, this holds on the first tap, so one forwarded upgrade ends
		// the guide.
		if(upIndex >= 1) {
			mUpgradeView.mUpgradeWidget.mUpgradeButton.HideGuide(null, mask.depth);
			Step04EndGuide();
		}
	}

	void Step04EndGuide() {
		// Repeats the count check, so a call before any upgrade tap does nothing.
		if(upIndex >= 1) {
			UMengConstant.CheckFirstEndCarGuide();
			GuideConstant.FinishGuideSimpleCar();
			this.Remove();
		}
	}
}
