/*
 * Personal info screen. Create instantiates it, stores the after-back delegate and pushes it onto
 * the caller's view stack. Back runs that delegate with a null argument and then removes the
 * screen. OnNameSubmit applies the same nickname rules as ItemProfileWidget, reading and writing
 * the input through PersonalInfoView.
 */
using UnityEngine;

public class PersonalInfoController
    : AbstractController
{
	private PersonalInfoView view;
	
	void Awake()
	{
		view = GetComponent<PersonalInfoView>();
		view.delBack = Back;
	}
	
	void Start()
	{
	}
	
	public override void Back(GameObject go)
	{
		if (null != deleAfterBack) {
			deleAfterBack(null);
		}
		Remove();
	}
	
	public UIEventListener.VoidDelegate deleAfterBack;
	public void SetDelAfterBack(UIEventListener.VoidDelegate del)
	{
		deleAfterBack = del;
	}

	// 昵称提交
	public void OnNameSubmit()
	{
		// 去除非法的输入
		string input = NGUIText.StripSymbols(view.GetInputName());
		// 存在不合法时，取原来的值
		if (!string.IsNullOrEmpty(input)) {
			// Input longer than eight characters is cut and shown back; empty input is replaced by
			// the stored name.
			if (input.Length > 8) {
				input = input.Substring(0, 8);
				view.SetInputName(input);
			}
			GameSettings.riderName = input;
		}
		else
		{
			view.SetInputName(GameSettings.riderName);
		}
	}

	/// <summary>
	/// 进入
	/// </summary>
	public static AbstractController Create(AbstractController from, UIEventListener.VoidDelegate del)
	{
		GameObject viewObj = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewPersonalInfo"));
		// The delegate is set before PushView, so it is already in place when the screen can be
		// left.
		viewObj.GetComponent<PersonalInfoController>().SetDelAfterBack(del);
		AbstractController controller = viewObj.GetComponent<PersonalInfoController>();
		from.PushView(controller);
		return controller;
	}
}
