/*
 * Labels the four pause buttons from i18n string keys in Awake and hands each button its click
 * delegate in Start.
 */
using UnityEngine;

public class PauseView : AbstractView
{
	// 开始
    public LabelButtonWidget buttonContinue;
	// 重试
    public LabelButtonWidget buttonTrySometherh;
	// 设置
	public LabelButtonWidget buttonSetting;
	// 退出
	public LabelButtonWidget buttonGiveUp;
	
	public UIEventListener.VoidDelegate deleContinue;
	public UIEventListener.VoidDelegate deleTrySometherh;
	public UIEventListener.VoidDelegate deleSetting;
	public UIEventListener.VoidDelegate deleGiveUp;
	
	void Awake()
	{
		buttonContinue.SetLabel(i18n.GetString(257));
		buttonTrySometherh.SetLabel(i18n.GetString(258));
		buttonSetting.SetLabel(i18n.GetString(259));
		buttonGiveUp.SetLabel(i18n.GetString(260));
	}
	
	void Start()
	{
		// The delegate fields must be filled before this runs. PauseController.Awake fills them,
		// and Awake on the same object runs before any Start.
		buttonContinue.SetDelegate(deleContinue);
		buttonTrySometherh.SetDelegate(deleTrySometherh);
		buttonSetting.SetDelegate(deleSetting);
		buttonGiveUp.SetDelegate(deleGiveUp);
	}
}
