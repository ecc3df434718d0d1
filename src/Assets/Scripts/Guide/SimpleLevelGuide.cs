/*
 * Guides the first visit to the level screen in three steps. A chat line is closed by a mask tap,
 * then the first level item of LevelView is highlighted, then the fight button of the level detail
 * view. Each highlighted tap hides its highlight and is forwarded to the widget's own
 * mActionDelegate. The fight tap also reports and records that the guide is done.
 */
using System.Collections.Generic;
using UnityEngine;

public class SimpleLevelGuide : AbstractGuide {
	public enum GuideTypeEnum {
		first
	}

	private LevelView mView;
	private LevelDetailView mDetailView;
	// for进入关卡的引导条件
	void Awake() {
		UMengConstant.CheckFirstIntoLevelGuide();
	}
	
	
	public void Init(LevelView view) {
		mView = view;
		InheritComponent(this.GetComponent<AbstractGuide>(), new UIEventListener.VoidDelegate(SkipSimple),
		                 AbstractGuide.StepEnum.level.ToString());
		stepIndex = 0;
		mStepDelegateList = new BetterList<Constant.VoidVoidDelegate>();
		mStepDelegateList.Add(Step01);
		mStepDelegateList.Add(Step02);
		mStepDelegateList.Add(Step03);

		mStepDelegateList[stepIndex].Invoke();
	}
	
	public static void Create(GameObject parent, int depth, LevelView view) {
		GameObject go = CreateGuide(parent, depth);
		go.AddComponent<SimpleLevelGuide>();
		go.GetComponent<SimpleLevelGuide>().Init(view);
	}
	
	void Step01() {
		if(null == mItemAssistantWidget) {
			mItemAssistantWidget = ItemAssistantWidget.Create(this.gameObject, mask.depth,
			                                                  ItemAssistantWidget.btm, string.Empty, true, null);
		}
		float delayTime = mItemAssistantWidget.PrintChat(i18n.GetString(596), false);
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
		SetMaskDelegate(null);
		SetLabelTip(null);
		NextStep();
	}

	void Step02() {
		if(null == mItemAssistantWidget) {
			mItemAssistantWidget = ItemAssistantWidget.Create(this.gameObject, mask.depth,
			                                                  ItemAssistantWidget.btm, string.Empty, true, null);
		}
		mItemAssistantWidget.HideChat();

		// GetItemLevelWidget(0, 0) is fetched again on each use rather than stored.
		mView.GetItemLevelWidget(0, 0).ShowGuide(null, mask.depth, 3, 573, Step02Event01,
		                                         new Vector3[] { new Vector3(40,0,0), new Vector3(43,0,0) });
	}
	
	void Step02Event01(GameObject go)
	{
		mView.GetItemLevelWidget(0, 0).HideGuide(null, mask.depth);
		mView.GetItemLevelWidget(0, 0).mActionDelegate(go);
		// NextStep runs 0.3 s after the level item's action has been forwarded, and only then does
		// Step03 look for the detail view.
		this.Invoke("Step02EventInvoke", 0.3f);
	}
	
	protected void Step02EventInvoke()
	{
		NextStep();
	}
	

	void Step03() {

		if(null == mDetailView) {
			// Looked up by tag only while mDetailView is unset; later runs reuse the stored view.
			GameObject levelDetailGameObject = (GameObject)GameObject.FindGameObjectWithTag("ViewLevelDetail");
			if(null != levelDetailGameObject) {
				mDetailView = levelDetailGameObject.GetComponent<LevelDetailView>();
			}
		}

		if(null != mItemAssistantWidget) {
			// The assistant widget is removed and the field cleared for this last step.
			mItemAssistantWidget.Remove();
			mItemAssistantWidget = null;
		}

		mDetailView.mActionFightButton.ShowGuide(null, mask.depth, 2, 574, Step03Event01);
	}

	void Step03Event01(GameObject go)
	{
		// Completion is reported and recorded before the tap is forwarded to the fight button.
		UMengConstant.CheckFirstEndLevelGuide();
		GuideConstant.FinishGuideSimpleLevel();
		mDetailView.mActionFightButton.HideGuide(null, mask.depth);
		mDetailView.mActionFightButton.mActionDelegate(go);
	}
}
