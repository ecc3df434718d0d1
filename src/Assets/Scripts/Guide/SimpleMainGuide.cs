/*
 * Guides the main screen on PrimaryView in four steps. First a chat line and the battle navigation
 * button, then a right-side chat line with the upgrade info and upgrade button highlighted. Next
 * comes the help button, and last a closing chat line ended by a mask tap. Each highlighted tap
 * hides the highlights and is forwarded to the widget's own mActionDelegate before NextStep. The
 * final tap reports completion, re-enables the view, refreshes its task count and removes the
 * guide.
 */
using System.Collections.Generic;
using UnityEngine;

public class SimpleMainGuide : AbstractGuide {
	private PrimaryView mView;
	private AssistantUpgradeView mUpgradeView;

	// 进入检测的条件
	void Awake() {
		UMengConstant.CheckFirstIntoMainGuide();
	}
	
	public void Init(PrimaryView view){
		mView = view;
		InheritComponent(this.GetComponent<AbstractGuide>(), new UIEventListener.VoidDelegate(SkipSimple),
		                 AbstractGuide.StepEnum.main.ToString());
		stepIndex = 0;
		mStepDelegateList = new BetterList<Constant.VoidVoidDelegate>();
		mStepDelegateList.Add(Step01);
		mStepDelegateList.Add(Step02);
		mStepDelegateList.Add(Step03);
		mStepDelegateList.Add(Step04);
		mStepDelegateList[stepIndex].Invoke();
	}
	
	public static void Create(GameObject parent, int depth, PrimaryView view) {
		GameObject go = CreateGuide(parent, depth);
		go.AddComponent<SimpleMainGuide>();
		go.GetComponent<SimpleMainGuide>().Init(view);
	}
	
	void Step01() {
		if(null == mItemAssistantWidget) {
			mItemAssistantWidget = ItemAssistantWidget.Create(this.gameObject, mask.depth,
                 ItemAssistantWidget.btm, string.Empty, true, null);
		}
		float delayTime = mItemAssistantWidget.PrintChat(i18n.GetString(603), false);
		this.Invoke("Step01Invoke", delayTime);
		SpeedUpChatMsg("Step01Invoke");
		
	}
	
	protected void Step01Invoke()
	{
		mView.mNavigationMtrlBattle.ShowGuide(null,  mask.depth, 3, 616, Step01Event01,
		                                        new Vector3[] { new Vector3(-60,0,0), new Vector3(-60,0,0)});
	}
	
	
	void Step01Event01(GameObject go)
	{
		mView.mNavigationMtrlBattle.HideGuide(null, mask.depth);
		mView.mNavigationMtrlBattle.mActionDelegate(go);
		NextStep();
	}

	void Step02() {
		// The bottom assistant widget is removed, and a new one placed with
		// ItemAssistantWidget.right takes its place for this step.
		if(null != mItemAssistantWidget) {
			mItemAssistantWidget.Remove();
		}

		mItemAssistantWidget = ItemAssistantWidget.Create(this.gameObject, mask.depth,
		                                                  ItemAssistantWidget.right, string.Empty, true, null);
		float delayTime = mItemAssistantWidget.PrintChat(i18n.GetString(604), true);
		this.Invoke("Step02Invoke", delayTime);
		SpeedUpChatMsg("Step02Invoke");

	}
	
	protected void Step02Invoke()
	{
		// The upgrade view is fetched from mView here, after the chat delay, and kept for
		// Step02Event01.
		mUpgradeView = mView.mAssistantUpgradeViewGameObject.GetComponent<AssistantUpgradeView>();
		// The info panel is highlighted with no tip and no callback, so only the upgrade button's
		// tap moves the guide on.
		mUpgradeView.mInfo.GetComponent<AbstractWidget>().ShowGuide(null, mask.depth, 0, null, null);
		mUpgradeView.mUpgradeButton.ShowGuide(null, mask.depth, 1, 614, Step02Event01,
		                                      new Vector3[] { new Vector3(-50,0,0), new Vector3(-44,0,0)});
	}
	
	
	void Step02Event01(GameObject go)
	{
		// Both highlights set in Step02Invoke are hidden before the upgrade action runs.
		mUpgradeView.mInfo.GetComponent<AbstractWidget>().HideGuide(null, mask.depth);
		mUpgradeView.mUpgradeButton.HideGuide(null, mask.depth);
		mUpgradeView.mUpgradeButton.mActionDelegate(go);
		NextStep();
	}

	void Step03() {

		// No chat is printed in this step; the right-side widget from Step02 stays in place.
		mView.mAssistantGuideWidget.mHelpButton.ShowGuide(null, mask.depth,
		                                                                 4, 617, Step03Event01,
		                                                                 new Vector3[] { new Vector3(13, -2,0), new Vector3(13, 7,0)});

	}
	
	void Step03Event01(GameObject go)
	{
		mView.mAssistantGuideWidget.mHelpButton.HideGuide(null, mask.depth);
		mView.mAssistantGuideWidget.mHelpButton.mActionDelegate(go);
		NextStep();
	}

	void Step04() {
		
		// Drops the right-side widget so a bottom-anchored one can be created for the closing
		// line.
		if(null != mItemAssistantWidget) {
			mItemAssistantWidget.Remove();
			mItemAssistantWidget = null;
		}
		if(null == mItemAssistantWidget) {
			mItemAssistantWidget = ItemAssistantWidget.Create(this.gameObject, mask.depth,
                  ItemAssistantWidget.btm, string.Empty, true, null);
		}
		float delayTime = mItemAssistantWidget.PrintChat(i18n.GetString(605), false);
		this.Invoke("Step04Invoke", delayTime);
		SpeedUpChatMsg("Step04Invoke");
		
	}
	
	protected void Step04Invoke()
	{
		SetMaskDelegate(Step04Event01);
		SetLabelTip(i18n.GetString(606));		
	}
	
	void Step04Event01(GameObject go)
	{
		// Both end events are reported first, then the guide is marked finished.
		UMengConstant.CheckFirstEndMainGuide();

		UMengConstant.CheckFirstEndGuide();  // 引导全部结束
		NextStep();
		GuideConstant.FinishGuideSimpleMain();
		// The view is re-enabled and its task count refreshed before this object is removed.
		mView.EnableView();
		// for更新任务提示
		mView.UpdateTaskCount();
		this.Remove();
	}
}
