/*
 * Runs a one-step guide on the win result screen: an assistant chat line, then a highlight on the
 * continue button. The ResultView comes from the object tagged UIRoot, and the button's tap is
 * passed on to its own mActionDelegate.
 */
using UnityEngine;

public class ResultWinGuide : AbstractGuide {
	private ResultView mResultView;

	void Awake() {
		GameObject uiRootGameObject = (GameObject)GameObject.FindGameObjectWithTag("UIRoot");
		if(null != uiRootGameObject) {
			mResultView = uiRootGameObject.GetComponent<ResultView>();
		}
	}
	public void Init(){
		InheritComponent(this.GetComponent<AbstractGuide>(), new UIEventListener.VoidDelegate(SkipOne),
		                 AbstractGuide.StepEnum.win.ToString());
		stepIndex = 0;
		mStepDelegateList = new BetterList<Constant.VoidVoidDelegate>();
		mStepDelegateList.Add(Step01);
		mStepDelegateList[stepIndex].Invoke();
	}
	
	public static void Create(GameObject parent, int depth) {
		GameObject go = CreateGuide(parent, depth);
		go.AddComponent<ResultWinGuide>();
		go.GetComponent<ResultWinGuide>().Init();
	}
	
	void Step01() {
		if(null == mItemAssistantWidget) {
			mItemAssistantWidget = ItemAssistantWidget.Create(this.gameObject, mask.depth,
			                                                  ItemAssistantWidget.btm, string.Empty, false, null);
		}
		// The delay PrintChat returns sets when Step01Invoke runs; the same method name goes to
		// SpeedUpChatMsg.
		float delayTime = mItemAssistantWidget.PrintChat(i18n.GetString(522), false);
		this.Invoke("Step01Invoke", delayTime);
		SpeedUpChatMsg("Step01Invoke");
		
	}
	
	protected void Step01Invoke()
	{
		// If no ResultView was found, no highlight or tap handler is set up here.
		if(null != mResultView) {
			mResultView.mContinueButton.ShowGuide(null, mask.depth, 2, 567, Step01Event01);
		}
	}
	
	
	void Step01Event01(GameObject go)
	{
		mResultView.mContinueButton.mActionDelegate(go);
	}
}
