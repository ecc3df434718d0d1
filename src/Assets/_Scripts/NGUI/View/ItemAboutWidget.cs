/*
 * Builds the about panel. Awake fills every label from i18n keys and constants, and when
 * PlatformUtil.IsUCChannel is true it hides the update group and moves the contact group to the
 * origin. Start wires the clicks. The contact labels copy a value and show a tip that fades out,
 * the website label opens a browser, and the feedback button switches the option tab. Quick
 * repeated taps on the back widget reveal the channel id and, in debug builds, the clear and
 * unlock buttons.
 */
using UnityEngine;
using System;

public class ItemAboutWidget : AbstractWidget
{
	/// <summary>
	/// These three fields serve only the quick-tap counter in ControlBack; times are in
	/// milliseconds.
	/// </summary>
	private double lastClickTime;
	private double curTime;
	private int clickTimes;
	
	// 返回按钮
	public GameObject widgetBack;
	// 联系我们
	public GameObject widgetContactUs;
	// 常规标签
	public UILabel labelCommon;
	// 版本标签
	public UILabel labelVersion;
	// 为我们打分标签
	public UILabel labelScore;
	// 检查更新标签
	public UILabel labelCheckUpdate;
	// 建议和反馈标签
	public UILabel labelFeedback;
	// 规则条款标签
	public UILabel labelAgreement;
	
	// 如果在渠道中，不需要软件更新，隐藏此组
	public GameObject widgetUpdate;
	// 微博
	public UILabel labelT1;
	// 微博tips
	public GameObject tipsT;
	// QQ
	public UILabel labelQ;
	// QQtips
	public GameObject tipsQ;
	// 官方网站
	public UILabel labelW;
	// 官方QQ群
	public UILabel labelQG;
	// QQQunTips
	public GameObject tipsQG;
	
	// 建议和反馈
	public LabelButtonWidget buttonFeedback;
	// 清除数据
	public LabelButtonWidget buttonClear;
	// 解锁所有车模
	public LabelButtonWidget buttonUnlockCar;

	void Awake()
	{
		if (PlatformUtil.IsUCChannel()) {
			widgetUpdate.SetActive(false);
			widgetContactUs.transform.localPosition = Vector3.zero;
		}
		
		labelCommon.text = i18n.GetString(332);
		// The version name fills the placeholder in the format string from key 333.
		labelVersion.text = string.Format(i18n.GetString(333), PlatformUtil.GetVersionName());
		labelScore.text = i18n.GetString(334);
		labelCheckUpdate.text = i18n.GetString(335);
		labelFeedback.text = i18n.GetString(336);
		// 国际化
		if (!Constant.IS_CN) {
			labelAgreement.text = i18n.GetString(337);
		} else {
			labelAgreement.text = i18n.GetString(490);
		}
		
		labelT1.text = i18n.GetString(338) + Constant.SINA_WEIBO;
		
		labelQ.text = i18n.GetString(340) + Constant.OFFICIAL_QQ + " [999999]" + i18n.GetString(496) + i18n.GetString(346) + i18n.GetString(497);
		labelW.text = i18n.GetString(342) + Constant.OFFICIAL_WEBSITE;
		labelQG.text = i18n.GetString(344) + Constant.OFFICIAL_QQQUN + " [999999]" + i18n.GetString(496) + i18n.GetString(346) + i18n.GetString(497);
	}

	public override void Start()
	{
		UMengConstant.CheckFirstAboutView();
		UIEventListener.Get(widgetBack).onClick = ControlBack;
		UIEventListener.Get(labelQ.gameObject).onClick = CopyTextQQ;
		UIEventListener.Get(labelW.gameObject).onClick = OpenWebsite;
		
		UIEventListener.Get(labelQG.gameObject).onClick = CopyTextQQGroup;
		
		buttonFeedback.SetDelegate(ControlOption);
		buttonClear.SetDelegate(ClearData);
		buttonUnlockCar.SetDelegate(UnlockAllCar);
	}
	
	private void CopyTextTel(GameObject go)
	{
		PlatformUtil.CopyText(Constant.SINA_WEIBO);
		tipsT.SetActive(true);
		tipsT.GetComponent<UILabel>().alpha = 1;
		tipsT.GetComponent<UILabel>().text = i18n.GetString(347);

		TweenAlpha alpha = tipsT.GetComponent<TweenAlpha>();
		if (null != alpha) {
			Destroy(alpha);
		}
		CancelInvoke("CopyTextTelInvoke");
		Invoke("CopyTextTelInvoke", 1.0f);
	}
	
	/// <summary>
	/// 1秒后，tips逐渐淡出.
	/// </summary>
	protected void CopyTextTelInvoke()
	{
		TweenAlpha alpha = tipsT.AddComponent<TweenAlpha>();
		alpha.duration = 1;
		alpha.to = 0;
	}
	
	/// <summary>
	/// Each tap copies the number, shows the tip at full alpha, removes any running fade and
	/// restarts the one-second timer. Rapid taps therefore keep the tip visible until one second
	/// after the last tap.
	/// </summary>
	private void CopyTextQQ(GameObject go)
	{
		PlatformUtil.CopyText(Constant.OFFICIAL_QQ);
		tipsQ.SetActive(true);
		tipsQ.GetComponent<UILabel>().alpha = 1;
		tipsQ.GetComponent<UILabel>().text = i18n.GetString(347);

		TweenAlpha alpha = tipsQ.GetComponent<TweenAlpha>();
		if (null != alpha) {
			Destroy(alpha);
		}
		
		CancelInvoke("CopyTextQQInvoke");
		// Invoke and CancelInvoke use the method name as a string, so renaming CopyTextQQInvoke
		// breaks both.
		Invoke("CopyTextQQInvoke", 1.0f);
	}

	/// <summary>
	/// 1秒后，tips逐渐淡出.
	/// </summary>
	protected void CopyTextQQInvoke()
	{
		// A new TweenAlpha fades the tip to 0 over one second; CopyTextQQ destroys it on the next
		// tap.
		TweenAlpha alpha = tipsQ.AddComponent<TweenAlpha>();
		alpha.duration = 1;
		alpha.to = 0;
	}
	
	/// <summary>
	/// Same copy, tip and fade sequence as CopyTextQQ, using OFFICIAL_QQQUN and tipsQG.
	/// </summary>
	private void CopyTextQQGroup(GameObject go)
	{
		PlatformUtil.CopyText(Constant.OFFICIAL_QQQUN);
		tipsQG.SetActive(true);
		tipsQG.GetComponent<UILabel>().alpha = 1;
		tipsQG.GetComponent<UILabel>().text = i18n.GetString(347);

		TweenAlpha alpha = tipsQG.GetComponent<TweenAlpha>();
		if (null != alpha) {
			Destroy(alpha);
		}
		CancelInvoke("CopyTextQQGroupInvoke");
		Invoke("CopyTextQQGroupInvoke", 1.0f);
	}
	
	/// <summary>
	/// 1秒后，tips逐渐淡出.
	/// </summary>
	protected void CopyTextQQGroupInvoke()
	{
		TweenAlpha alpha = tipsQG.AddComponent<TweenAlpha>();
		alpha.duration = 1;
		alpha.to = 0;
	}
	
	private void OpenWebsite(GameObject go)
	{
		Application.OpenURL("http://" + Constant.OFFICIAL_WEBSITE);
	}

	/// <summary>
	/// Counts taps less than 500 ms apart, and a slower tap resets the count to 0. The first tap
	/// always resets, since lastClickTime starts at 0. Example: eleven taps 300 ms apart give
	/// counts 0, 1 up to 10, and the eleventh reveals the channel id. Once the label is white the
	/// colour check fails, so the reveal happens only once.
	/// </summary>
	private void ControlBack(GameObject go)
	{
		DateTime now = DateTime.Now;
		// Ticks become total milliseconds; only the difference between taps is used.
		curTime = new TimeSpan(now.Ticks).TotalMilliseconds;
		if ((curTime - lastClickTime) < 500) {
			clickTimes++;
		} else {
			clickTimes = 0;
		}
		if (clickTimes >= 10 && labelFeedback.color != new Color(1, 1, 1)) {
			labelFeedback.text = PlatformUtil.GetChannelId();
			labelFeedback.color = new Color(1, 1, 1);
			if (Constant.IS_DEBUG) {
				buttonClear.Show();
				buttonUnlockCar.Show();
			}
		}
		lastClickTime = curTime;
	}
	
	/// <summary>
	/// 清除数据.
	/// </summary>
	private void ClearData(GameObject go)
	{
		// PlayerPrefs.DeleteAll removes every saved preference, not only this panel's.
		PlayerPrefs.DeleteAll();
	}
	
	/// <summary>
	/// 解锁所有车模.
	/// </summary>
	private void UnlockAllCar(GameObject go)
	{
		LevelInfoModel.UnlockAll();
		CarInfoModel.UnlockAll();
		PaintInfoModel.UnlockAll();
	}

	// 选择菜单
	private void ControlOption(GameObject go)
	{
		// Expects the panel to be a direct child of the OptionView object, as OptionController
		// arranges; index 4 is the FEEDBACK tab.
		OptionView option = transform.parent.GetComponent<OptionView>();
		if (null != option) {
			option.SetSelected(4);
		}
	}
	
	public void Init(GameObject father)
	{
		AdaptView();
	}
	
	/// <summary>
	/// Parents the panel under fathre at local origin, copies its scale and rotation, then runs
	/// Init.
	/// </summary>
	public static ItemAboutWidget Create(GameObject fathre)
	{
		GameObject gameObj = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemAbout"));
		gameObj.transform.parent = fathre.transform;
		gameObj.transform.localPosition = new Vector3(0, 0, 0);
		gameObj.transform.localScale = fathre.transform.localScale;
		gameObj.transform.localEulerAngles = fathre.transform.localEulerAngles;
		ItemAboutWidget created = gameObj.GetComponent<ItemAboutWidget>();
		created.Init(fathre);
		
		return created;
	}
}
