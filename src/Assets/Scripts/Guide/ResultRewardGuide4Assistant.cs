/*
 * Shows a single assistant line on the post-win screen, then highlights the hero skill event
 * button and forwards its tap to the button's own action. The guide object starts off screen, and
 * its only step begins after a 2 s wait.
 */
using UnityEngine;

public class ResultRewardGuide4Assistant : AbstractGuide {
	private ResultAfterWinView mResultAfterWinView;
	
	void Awake() {
		GameObject uiRootGameObject = (GameObject)GameObject.FindGameObjectWithTag("UIRoot");
		if(null != uiRootGameObject) {
			mResultAfterWinView = uiRootGameObject.GetComponent<ResultAfterWinView>();
		}
	}
	public void Init(){
		// Parks the guide 1000 units below its normal place until InitInvoke moves it back to the
		// origin.
		this.transform.localPosition = new Vector3(0, -1000, 0);
		// SkipThree is registered as the skip handler for this reward-stage guide.
		InheritComponent(this.GetComponent<AbstractGuide>(), new UIEventListener.VoidDelegate(SkipThree),
		                 AbstractGuide.StepEnum.reward.ToString());
		Invoke("InitInvoke", 2.0f);
	}

	protected void InitInvoke(){
		this.transform.localPosition = new Vector3(0, 0, 0);
		stepIndex = 0;
		mStepDelegateList = new BetterList<Constant.VoidVoidDelegate>();
		mStepDelegateList.Add(Step01);
		mStepDelegateList[stepIndex].Invoke();
	}
	
	public static void Create(GameObject parent, int depth) {
		GameObject go = CreateGuide(parent, depth);
		go.AddComponent<ResultRewardGuide4Assistant>();
		go.GetComponent<ResultRewardGuide4Assistant>().Init();
	}
	
	void Step01() {
		if(null == mItemAssistantWidget) {
			mItemAssistantWidget = ItemAssistantWidget.Create(this.gameObject, mask.depth,
				ItemAssistantWidget.btm, string.Empty, false, null);
		}
		float delayTime = mItemAssistantWidget.PrintChat(i18n.GetString(551), false);
		this.Invoke("Step01Invoke", delayTime);
		SpeedUpChatMsg("Step01Invoke");
		
	}
	
	protected void Step01Invoke()
	{
		mResultAfterWinView.mHeroSkillEventButton.ShowGuide(null, mask.depth, 2, 569, Step01Event01);
	}
	
	
	void Step01Event01(GameObject go)
	{
		mResultAfterWinView.mHeroSkillEventButton.mActionDelegate(go);
	}
}
