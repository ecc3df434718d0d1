/*
 * Guides the first reward screen after a win. It highlights each treasure widget, passes taps on
 * them to the widgets' own actions, and closes once the reward view runs its action delegate. Init
 * runs the only step at once and calls the supplied show delegate 0.5 s later. Closing waits 2 s,
 * hides every highlight, reports and records completion, then removes the guide.
 */
using System.Collections.Generic;
using UnityEngine;

public class SimpleResultWinGuide : AbstractGuide {
	private ResultAfterWinView mResultAfterWinView;
	private Constant.VoidVoidDelegate mShowDelegate;

	void Awake() {
		// for进入奖励的引导条件
		UMengConstant.CheckFirstIntoRewardGuide();
		GameObject uiRootGameObject = (GameObject)GameObject.FindGameObjectWithTag("UIRoot");
		if(null != uiRootGameObject) {
			mResultAfterWinView = uiRootGameObject.GetComponent<ResultAfterWinView>();
		}
	}
	public void Init(ResultAfterWinView resultAfterWinView, Constant.VoidVoidDelegate showDelegate){
		// Replaces the view found in Awake with the one the caller passes in.
		mResultAfterWinView = resultAfterWinView;
		mShowDelegate = showDelegate;
		InheritComponent(this.GetComponent<AbstractGuide>(), new UIEventListener.VoidDelegate(SkipSimple),
                 	AbstractGuide.StepEnum.reward.ToString());
		stepIndex = 0;
		mStepDelegateList = new BetterList<Constant.VoidVoidDelegate>();		
		// The single step is Step01Event01 itself, run straight away by the last line of Init.
		mStepDelegateList.Add(Step01Event01);
		
		// The show delegate is called 0.5 s after the highlights are set up, not before.
		Invoke("InitInvoke", 0.5f);

		mStepDelegateList[stepIndex].Invoke();
	}

	protected void InitInvoke(){
		mShowDelegate();
	}


	public static void Create(GameObject parent, int depth, 
	                          ResultAfterWinView resultAfterWinView,
	                          Constant.VoidVoidDelegate showDelegate) {
		GameObject go = CreateGuide(parent, depth);
		go.AddComponent<SimpleResultWinGuide>();
		go.GetComponent<SimpleResultWinGuide>().Init(resultAfterWinView, showDelegate);
	}
	
	void Step01Event01()
	{
		if(null != mResultAfterWinView) {
			// for添加按下状态回调
			mResultAfterWinView.mActionDelegate = Step01Event01RealDelegate;
			
			foreach (ItemResultAwardTreasureWidget w in mResultAfterWinView.mItemResultAwardTreasureWidgets) {
				w.ShowGuide(new List<string>(new string[] { "ImgTreasure", "ImgGet", "LabelItemGet" } ), mask.depth, 
                    4, 568, Step01EventRealObject);
			}
		}
	}

	void Step01Event01RealDelegate() {
		// The 2 s wait comes before the highlights are hidden and the guide is finished.
		this.Invoke("Step01Event01Invoke", 2.0f);
	}
	
	protected void Step01Event01Invoke()
	{
		foreach (ItemResultAwardTreasureWidget w in mResultAfterWinView.mItemResultAwardTreasureWidgets) {
			w.HideGuide(new List<string>(new string[] { "ImgTreasure", "ImgGet", "LabelItemGet" } ), mask.depth);
		}

		NextStep();
		UMengConstant.CheckFirstEndRewardGuide();
		GuideConstant.FinishGuideSimpleResultWin();
		this.Remove();
	}
	
	void Step01EventRealObject(GameObject go)
	{
		// Finds the owning treasure widget through the tapped overlay's ItemGuideWidget.parent and
		// hides only that widget's highlight.
		ItemResultAwardTreasureWidget w = go.GetComponent<ItemGuideWidget>().parent.GetComponent<ItemResultAwardTreasureWidget>();
		w.HideGuide(new List<string>(new string[] { "ImgTreasure", "ImgGet", "LabelItemGet" } ), 0);

		w.mActionDelegate(go);
	}

}
