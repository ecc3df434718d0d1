/*
 * Runs the options screen. Create builds the option view beside the PanelRoot panel, and Init
 * binds the five tabs of OptionView to handlers and selects one. Each handler hides any child
 * panels that already exist, then shows or creates its own, so every child widget is built once
 * and reused with Show and Hide. Back restores the level and store views and lets the settings and
 * profile widgets report through Callback. It may bring the car display back, then removes the
 * screen. isLevel records whether a pause view exists, which changes how feedback opens.
 */
using UnityEngine;
using System.IO;

public class OptionController : AbstractController
{
	/// <summary>
	/// Values 0 to 4 are indexes into OptionView.tabs and TYPE_TEXT; DEFAULT equals SETTING, so it
	/// is 0.
	/// </summary>
	public enum OptionEnum
	{
		SETTING,
		PROFILE,
		HELP,
		ABOUT,
		FEEDBACK,
		DEFAULT = SETTING
	}
	
	/// <summary>
	/// String keys for i18n.GetString, one per tab in OptionEnum order; OptionView.Awake reads
	/// entry i for tab i.
	/// </summary>
	public static int[] TYPE_TEXT = {
		348, 363, 366, 331, 393
	};
	
	private CommonController commonC;
	// 暂停界面
	private bool isLevel = false;
	
	private OptionView view;
	
	private ItemSettingWidget setting;
	/// <summary>
	/// Static, so every instance shares it. Init resets it to null, so a listener reaches the
	/// settings widget only if it is set after Init and before that widget is first created.
	/// </summary>
	private static ItemSettingWidget.SettingChangedListener listener;
	private ItemProfileWidget profile;
	private ItemHelpWidget help;
	private ItemAboutWidget about;
	
	void Awake()
	{
		view = GetComponent<OptionView>();
		view.deleBack = Back;
	}
	
	void Start()
	{
		GameObject go = GameObject.FindGameObjectWithTag("ViewPause");
		if (null != go) {
			isLevel = true;
		} else {
			isLevel = false;
		}
		// Create calls Init before Start runs, so commonC is already set when this check happens.
		if (null != commonC) {
			// 隐藏车辆展示
			commonC.HideCarView();
		}
	}
	
	public static void SetSettingListener(ItemSettingWidget.SettingChangedListener listener)
	{
		OptionController.listener = listener;
	}
	
	private void ControlSetting(GameObject go)
	{
		CloseItemChild();
		if (null != setting) {
			setting.Show();
		} else {
			setting = ItemSettingWidget.Create(gameObject, listener);
		}
	}
	
	private void ControlProfile(GameObject go)
	{
		CloseItemChild();
		if (null != profile) {
			profile.Show();
		} else {
			profile = ItemProfileWidget.Create(gameObject);
		}
	}
	
	private void ControlHelp(GameObject go)
	{
		CloseItemChild();
		if (null != help) {
			help.Show();
		} else {
			help = ItemHelpWidget.Create(gameObject);
		}
	}
	
	private void ControlAbout(GameObject go)
	{
		CloseItemChild();
		if (null != about) {
			about.Show();
		} else {
			about = ItemAboutWidget.Create(gameObject);
		}
	}
	
	private void ControlFeedback(GameObject go)
	{
		UMengConstant.CheckFirstFeedbackView();
		CloseItemChild();
		// When a pause view is present the feedback screen opens at once; otherwise it opens after
		// 0.5 seconds.
		if (isLevel) {
			ShowFeedbackInvoke();
		} else {
			// Invoke finds the method by its name, so renaming ShowFeedbackInvoke breaks this
			// call.
			Invoke("ShowFeedbackInvoke", 0.5f);
		}
	}
	
	protected void ShowFeedbackInvoke()
	{
		PlatformUtil.ShowFeedBack();
	}
	
	/// <summary>
	/// Hides only widgets created so far; tabs never opened still hold null and are skipped.
	/// </summary>
	private void CloseItemChild()
	{
		if (null != setting) {
			setting.Hide();
		}
		if (null != profile) {
			profile.Hide();
		}
		if (null != help) {
			help.Hide();
		}
		if (null != about) {
			about.Hide();
		}
	}
	
	public void Init(int selectedType, CommonController commonC)
	{
		// 隐藏视图
		HideLevelView();
		// 禁用商店
		DisableStoreView();
		this.commonC = commonC;
		// 静态变量赋值
		listener = null;
		
		// The view's tabs array needs at least five entries, because keys 0 to 4 index it
		// directly.
		view.SetDelegate((int)OptionEnum.SETTING, ControlSetting);
		view.SetDelegate((int)OptionEnum.PROFILE, ControlProfile);
		view.SetDelegate((int)OptionEnum.HELP, ControlHelp);
		view.SetDelegate((int)OptionEnum.ABOUT, ControlAbout);
		view.SetDelegate((int)OptionEnum.FEEDBACK, ControlFeedback);
		view.SetSelected(selectedType);
	}
	
	/// <summary>
	/// Only widgets that were opened at least once get their Callback. The car display returns only
	/// when IsNeedSwitchCarView holds and no object tagged ViewStore exists.
	/// </summary>
	public override void Back(GameObject go)
	{
		ShowLevelView();
		EnableStoreView();
		if (null != setting) {
			setting.Callback();
		}
		if (null != profile) {
			profile.Callback();
		}
		if (null != commonC) {
			if ( IsNeedSwitchCarView() && null == GameObject.FindGameObjectWithTag("ViewStore") ) {
				commonC.ShowCarView();
			}
		}
		Remove();
	}

	/// <summary>
	/// The new view copies the parent, position, scale and rotation of the PanelRoot object, so it
	/// sits in the same place. Init runs before PushView and relies on Awake having set the view
	/// reference during Instantiate.
	/// </summary>
	public static OptionController Create(AbstractController from, int selectedType, CommonController commonC)
	{
		GameObject viewObj = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewOption"));
		GameObject root = GameObject.FindGameObjectWithTag("PanelRoot");
		viewObj.transform.parent = root.transform.parent;
		viewObj.transform.localPosition = root.transform.localPosition;
		viewObj.transform.localScale = root.transform.localScale;
		viewObj.transform.localEulerAngles = root.transform.localEulerAngles;
		viewObj.GetComponent<OptionController>().Init(selectedType, commonC);
		from.PushView( viewObj.GetComponent<OptionController>() );
		return viewObj.GetComponent<OptionController>();
	}
}
