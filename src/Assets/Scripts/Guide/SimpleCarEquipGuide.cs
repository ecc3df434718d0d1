/*
 * Shows one assistant line on the car equipment screen and waits for a tap anywhere on the mask.
 * That tap reports the end of the equipment guide, marks it finished and removes the guide object.
 * Entry into the guide is reported from Awake.
 */
using System.Collections.Generic;
using UnityEngine;

public class SimpleCarEquipGuide : AbstractGuide {
	// for进入装备升级的引导条件
	void Awake() {
		UMengConstant.CheckFirstIntoEquipGuide();
	}
	public void Init(CarEquipView view){
		InheritComponent(this.GetComponent<AbstractGuide>(), new UIEventListener.VoidDelegate(SkipSimple),
		                 AbstractGuide.StepEnum.equip.ToString());
		stepIndex = 0;
		mStepDelegateList = new BetterList<Constant.VoidVoidDelegate>();
		mStepDelegateList.Add(Step01);
		mStepDelegateList[stepIndex].Invoke();
	}

	public static void Create(GameObject parent, int depth, CarEquipView view) {
		GameObject go = CreateGuide(parent, depth);
		go.AddComponent<SimpleCarEquipGuide>();
		go.GetComponent<SimpleCarEquipGuide>().Init(view);
	}

	void Step01() {
		if(null == mItemAssistantWidget) {
			mItemAssistantWidget = ItemAssistantWidget.Create(this.gameObject, mask.depth,
        		ItemAssistantWidget.btm, string.Empty, true, null);
		}
		// The returned delay decides when Step01Invoke arms the mask tap.
		float delayTime = mItemAssistantWidget.PrintChat(i18n.GetString(602), false);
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
		// Completion is reported before the guide is marked finished and removed.
		UMengConstant.CheckFirstEndEquipGuide();
		GuideConstant.FinishGuideSimpleCarEquip();
		this.Remove();
	}
}
