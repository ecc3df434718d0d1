/*
 * Runs a six-step tutorial over the post-win reward screen found on the object tagged UIRoot. The
 * steps are queued in order in mStepDelegateList, and only the first is called directly; each
 * later step is reached through NextStep from a tap or timer handler. Chat steps print a localized
 * line and wait the delay PrintChat returns. They then arm either a full-mask tap or a highlighted
 * widget whose tap is forwarded to that widget's own mActionDelegate. introIndex and tapIndex walk
 * the two chat tables, and the last step ends through GuideConstant.FinishGuideOne.
 */
using System.Collections.Generic;
using UnityEngine;

public class ResultRewardGuide : AbstractGuide {
	private ResultAfterWinView mResultAfterWinView;

	/// <summary>
	/// Position in mIntroInfos; Step01Event01 advances it and reruns Step01 until every line has
	/// been shown.
	/// </summary>
	private int introIndex = 0;
	/// <summary>
	/// i18n string ids shown one per tap during Step01.
	/// </summary>
	private static int[] mIntroInfos = new int[] {
		523, 524, 525, 526
	};

	private int tapIndex = 0;
	/// <summary>
	/// i18n string ids for Step03, walked by tapIndex the same way.
	/// </summary>
	private static int[] mTapInfos = new int[] {
		527, 528
	};

	void Awake() {
		GameObject uiRootGameObject = (GameObject)GameObject.FindGameObjectWithTag("UIRoot");
		if(null != uiRootGameObject) {
			mResultAfterWinView = uiRootGameObject.GetComponent<ResultAfterWinView>();
		}
	}
	public void Init(){
		// Registers SkipOne as the skip handler and tags the guide with the reward step name.
		InheritComponent(this.GetComponent<AbstractGuide>(), new UIEventListener.VoidDelegate(SkipOne),
		                 AbstractGuide.StepEnum.reward.ToString());
		stepIndex = 0;
		mStepDelegateList = new BetterList<Constant.VoidVoidDelegate>();
		mStepDelegateList.Add(Step01);
		mStepDelegateList.Add(Step02);
		mStepDelegateList.Add(Step03);
		mStepDelegateList.Add(Step04);
		mStepDelegateList.Add(Step05);
		mStepDelegateList.Add(Step06);

		mStepDelegateList[stepIndex].Invoke();
	}


	public static void Create(GameObject parent, int depth) {
		GameObject go = CreateGuide(parent, depth);
		go.AddComponent<ResultRewardGuide>();
		go.GetComponent<ResultRewardGuide>().Init();
	}


	void Step01() {
		if(null == mItemAssistantWidget) {
			mItemAssistantWidget = ItemAssistantWidget.Create(this.gameObject, mask.depth,
			                                                  ItemAssistantWidget.btm, string.Empty, true, null);
		}
		// The second argument is true for every intro line but the last: with four ids, introIndex
		// 0 to 2 pass true and 3 passes false. The returned delay decides when Step01Invoke runs.
		float delayTime = mItemAssistantWidget.PrintChat(i18n.GetString(mIntroInfos[introIndex]), introIndex < mIntroInfos.Length - 1);
		// Invoke finds the method by name, so this string and the one passed to SpeedUpChatMsg
		// must match Step01Invoke exactly.
		this.Invoke("Step01Invoke", delayTime);
		SpeedUpChatMsg("Step01Invoke");

	}
	
	protected void Step01Invoke()
	{
		SetMaskDelegate(Step01Event01);
		SetLabelTip(i18n.GetString(558));
	}
	
	
	void Step01Event01(GameObject go)
	{
		// Advance first, then compare: the fourth tap makes introIndex 4, equal to the table
		// length, so the guide moves to Step02 instead of printing again.
		introIndex++;
		// The mask handler and tip are cleared on both paths; Step01Invoke sets them again for the
		// next line.
		SetMaskDelegate(null);
		SetLabelTip(null);
		if(introIndex >= mIntroInfos.Length) {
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
		mItemAssistantWidget.HideChat();

		//按钮操作
		if(null != mResultAfterWinView) {
			// Once the view runs its mActionDelegate, Step02EventNext ends this step after 2 s;
			// taps on the highlighted treasures themselves go to Step02Event01.
			mResultAfterWinView.mActionDelegate = Step02EventNext;
			foreach (ItemResultAwardTreasureWidget w in mResultAfterWinView.mItemResultAwardTreasureWidgets) {
				w.ShowGuide(new List<string>(new string[] { "ImgTreasure", "ImgGet", "LabelItemGet" } ), mask.depth, 4, 568, Step02Event01);
			}
		}
	}

	void Step02EventNext() {
		this.Invoke("Step02Event01Invoke", 2.0f);
	}
	
	protected void Step02Event01Invoke()
	{
		// Clears the highlight from every treasure widget, including any already hidden by
		// Step02Event01, before moving on.
		foreach (ItemResultAwardTreasureWidget w in mResultAfterWinView.mItemResultAwardTreasureWidgets) {
			w.HideGuide(new List<string>(new string[] { "ImgTreasure", "ImgGet", "LabelItemGet" } ), mask.depth);
		}
		NextStep();
	}

	void Step02Event01(GameObject go)
	{
		// The tapped object is a guide overlay; its ItemGuideWidget.parent leads back to the
		// treasure widget that owns it.
		ItemResultAwardTreasureWidget w = go.GetComponent<ItemGuideWidget>().parent.GetComponent<ItemResultAwardTreasureWidget>();
		w.HideGuide(new List<string>(new string[] { "ImgTreasure", "ImgGet", "LabelItemGet" } ), 0);
		
		// Forwards the tap so the treasure's normal action still runs while the guide is active.
		w.mActionDelegate(go);
	}

	void Step03() {
		if(null == mItemAssistantWidget) {
			mItemAssistantWidget = ItemAssistantWidget.Create(this.gameObject, mask.depth,
			                                                  ItemAssistantWidget.btm, string.Empty, true, null);
		}
		// Unlike Step01, this step passes true for both tap lines.
		float delayTime = mItemAssistantWidget.PrintChat(i18n.GetString(mTapInfos[tapIndex]), true);
		this.Invoke("Step03Invoke", delayTime);
		SpeedUpChatMsg("Step03Invoke");

	}

	protected void Step03Invoke()
	{
		SetMaskDelegate(Step03Event01);
		SetLabelTip(i18n.GetString(558));
	}

	void Step03Event01(GameObject go)
	{
		tapIndex++;
		SetMaskDelegate(null);
		SetLabelTip(null);
		if(tapIndex >= mTapInfos.Length) {
			NextStep();
		} else {
			Step03();
		}
	}

	void Step04() {
		if(null == mItemAssistantWidget) {
			mItemAssistantWidget = ItemAssistantWidget.Create(this.gameObject, mask.depth,
			                                                  ItemAssistantWidget.btm, string.Empty, true, null);
		}

		float delayTime = mItemAssistantWidget.PrintChat(i18n.GetString(529), false);
		this.Invoke("Step04Invoke", delayTime);
		SpeedUpChatMsg("Step04Invoke");
	}
	
	protected void Step04Invoke()
	{
		if(null != mResultAfterWinView) {
			// Highlights the view's important item; its handler Step04Event01 forwards the tap and
			// schedules the next step.
			mResultAfterWinView.mItemImportant.ShowGuide(new List<string>(new string[] { "ImgTreasure", "ImgGet", "LabelItemGet" } ), mask.depth, 4, 568, Step04Event01);
		}
	}
	
	protected void Step04EventInvoke()
	{
		NextStep();
	}
	
	void Step04Event01(GameObject go)
	{
		mResultAfterWinView.mItemImportant.HideGuide(new List<string>(new string[] { "ImgTreasure", "ImgGet", "LabelItemGet" } ), 0);
		mResultAfterWinView.mItemImportant.mActionDelegate(go);
		// NextStep runs 2 s after the important item's own action has been called.
		this.Invoke("Step04EventInvoke", 2.0f);
	}

	void Step05() {
		if(null == mItemAssistantWidget) {
			mItemAssistantWidget = ItemAssistantWidget.Create(this.gameObject, mask.depth,
			                                                  ItemAssistantWidget.btm, string.Empty, true, null);
		}
		float delayTime = mItemAssistantWidget.PrintChat(i18n.GetString(530), true);
		this.Invoke("Step05Invoke", delayTime);
		SpeedUpChatMsg("Step05Invoke");

	}
	
	protected void Step05Invoke()
	{
		SetMaskDelegate(Step05Event01);
		SetLabelTip(i18n.GetString(558));
	}
	
	
	void Step05Event01(GameObject go)
	{
		SetMaskDelegate(null);
		SetLabelTip(null);
		// Hides the important item's guide again, this time at mask.depth rather than the 0 used
		// in Step04Event01.
		mResultAfterWinView.mItemImportant.HideGuide(new List<string>(new string[] { "ImgTreasure", "ImgGet", "LabelItemGet" } ), mask.depth);
		NextStep();
	}


	void Step06() {
		if(null == mItemAssistantWidget) {
			mItemAssistantWidget = ItemAssistantWidget.Create(this.gameObject, mask.depth,
			                                                  ItemAssistantWidget.btm, string.Empty, true, null);
		}
		float delayTime = mItemAssistantWidget.PrintChat(i18n.GetString(531), false);
		this.Invoke("Step06Invoke", delayTime);
		SpeedUpChatMsg("Step06Invoke");

	}
	
	protected void Step06Invoke()
	{
		mResultAfterWinView.mHeroSkillEventButton.ShowGuide(null, mask.depth, 2, 569, Step06Event01);
	}
	
	
	void Step06Event01(GameObject go)
	{
		mResultAfterWinView.mHeroSkillEventButton.mActionDelegate(go);
		// Marks this guide finished right after forwarding the hero skill button tap; no step
		// follows.
		GuideConstant.FinishGuideOne();
	}

}
