/*
 * Settings panel with five two-way switches plus guide and extra buttons. Create calls Init, which
 * stores the listener and binds a pair of handlers to each switch. Init then sets each switch from
 * its stored GameSettings value, on for values above 0. Each handler writes GameSettings, applies
 * the effect at once and reports the key and new value through Change. Awake sets isLevel from
 * whether a pause view exists, which keeps the music handlers from touching background sound
 * during a race.
 */
using UnityEngine;

public class ItemSettingWidget : AbstractWidget
{
	/// <summary>
	/// OnSettingChanged receives keys such as control_way with the value 0 or 1; OnSettingBack runs
	/// when the options screen closes.
	/// </summary>
	public interface SettingChangedListener
	{
		void OnSettingChanged(string key, int val);

		void OnSettingBack();
	}

	// 游戏进行中吗？
	private bool isLevel = true;
	/// <summary>
	/// Found once in Awake and may be null; the music handlers check for that.
	/// </summary>
	private GameObject soundbg;
	
	public SwitchButtonWidget controlWay;
	public SwitchButtonWidget driveView;
	public SwitchButtonWidget musicSwitch;
	public SwitchButtonWidget soundSwitch;
	public SwitchButtonWidget fluencySwitch;
	// 新手引导
	public LabelButtonWidget buttonGuide;
	// 清除数据
	public LabelButtonWidget buttonClear;
	public LabelButtonWidget buttonT;

	/// <summary>
	/// Set by Init; when null, changes are still saved in GameSettings but nobody is told.
	/// </summary>
	public SettingChangedListener listener;
	
	void Awake()
	{
		buttonT.gameObject.SetActive(false);
		soundbg = GameObject.FindGameObjectWithTag("SoundBackground");
		GameObject go = GameObject.FindGameObjectWithTag("ViewPause");
		if (null != go) {
			isLevel = true;
		} else {
			isLevel = false;
		}
		
		controlWay.InitLabel(i18n.GetString(349), i18n.GetString(354), i18n.GetString(355));
		driveView.InitLabel(i18n.GetString(350), i18n.GetString(356), i18n.GetString(357));
		musicSwitch.InitLabel(i18n.GetString(351), i18n.GetString(358), i18n.GetString(359));
		soundSwitch.InitLabel(i18n.GetString(352), i18n.GetString(358), i18n.GetString(359));
		// 渲染质量
		fluencySwitch.InitLabel(i18n.GetString(353), i18n.GetString(358), i18n.GetString(359));
		// 重播新手引导
		buttonGuide.SetLabel(360);
		// 清除数据
		buttonClear.SetLabel(i18n.GetString(361));
		// 路政改道
		buttonT.SetLabel(i18n.GetString(362));
	}

	public override void Start()
	{
		UMengConstant.CheckFirstSettingView();
	}

	/// <summary>
	/// 初始化控制方式
	/// </summary>
	/// <param name="left">Left.</param>
	/// <param name="right">Right.</param>
	public void InitControlWay(UIEventListener.VoidDelegate left, UIEventListener.VoidDelegate right)
	{
		controlWay.InitDelegate(left, right);
		// 兼容以前版本
		if (!GameSettings.isAbleGravity) {
			// Without gravity support the setting is forced to 1, the key handler's value, and the
			// switch is then disabled so it stays there.
			GameSettings.controlWay = 1;
		}
		int val = GameSettings.controlWay;
		if (val > 0) {
			controlWay.TurnOn();
		} else {
			controlWay.TurnOff();
		}
		if (!GameSettings.isAbleGravity) {
			controlWay.Disabled();
		}
	}
	
	/// <summary>
	/// 初始化驾驶视角
	/// </summary>
	/// <param name="left">Left.</param>
	/// <param name="right">Right.</param>
	public void InitDriveView(UIEventListener.VoidDelegate left, UIEventListener.VoidDelegate right)
	{
		driveView.InitDelegate(left, right);
		int val = GameSettings.driveView;
		if (val > 0) {
			driveView.TurnOn();
		} else {
			driveView.TurnOff();
		}
	}
	
	/// <summary>
	/// 初始化音乐开关
	/// </summary>
	/// <param name="left">Left.</param>
	/// <param name="right">Right.</param>
	public void InitMusicSwitch(UIEventListener.VoidDelegate left, UIEventListener.VoidDelegate right)
	{
		musicSwitch.InitDelegate(left, right);
		int val = GameSettings.musicSwitch;
		if (val > 0) {
			musicSwitch.TurnOn();
		} else {
			musicSwitch.TurnOff();
		}
	}
	
	/// <summary>
	/// 初始化音效
	/// </summary>
	/// <param name="left">Left.</param>
	/// <param name="right">Right.</param>
	public void InitSoundSwitch(UIEventListener.VoidDelegate left, UIEventListener.VoidDelegate right)
	{
		soundSwitch.InitDelegate(left, right);
		int val = GameSettings.soundSwitch;
		if (val > 0) {
			soundSwitch.TurnOn();
		} else {
			soundSwitch.TurnOff();
		}
	}
	
	/// <summary>
	/// 初始化渲染质量.
	/// </summary>
	/// <param name="left">Left.</param>
	/// <param name="right">Right.</param>
	public void InitFluencySwitch(UIEventListener.VoidDelegate left, UIEventListener.VoidDelegate right)
	{
		fluencySwitch.InitDelegate(left, right);
		int val = GameSettings.fluencySwitch;
		if (val > 0) {
			fluencySwitch.TurnOn();
		} else {
			fluencySwitch.TurnOff();
		}
	}

	public void ControlKey(GameObject go)
	{
		GameSettings.controlWay = 1;
		Change("control_way", GameSettings.controlWay);
	}
	
	public void ControlGravity(GameObject go)
	{
		GameSettings.controlWay = 0;
		Change("control_way", GameSettings.controlWay);
	}
	
	public void DriveViewStandard(GameObject go)
	{
		GameSettings.driveView = 1;
		Change("drive_view", GameSettings.driveView);
	}
	
	public void DriveViewOverlook(GameObject go)
	{
		GameSettings.driveView = 0;
		Change("drive_view", GameSettings.driveView);
	}
	
	public void MusicSwitchOn(GameObject go)
	{
		// Background music starts or stops only outside a race and only when a SoundBackground
		// object was found; the setting is saved either way.
		if (null != soundbg && !isLevel) {
			// The SoundBackground object must carry a TweenVolume component, or this line throws.
			soundbg.GetComponent<TweenVolume>().enabled = true;
			soundbg.audio.Play();
		}
		GameSettings.musicSwitch = 1;
		Change("music_switch", GameSettings.musicSwitch);
	}
	
	public void MusicSwitchOff(GameObject go)
	{
		if (null != soundbg && !isLevel) {
			soundbg.audio.Stop();
		}
		GameSettings.musicSwitch = 0;
		Change("music_switch", GameSettings.musicSwitch);
	}
	
	public void SoundSwitchOn(GameObject go)
	{
		// 不能保证全局关闭音效
		NGUITools.soundVolume = 1.0f;
		GameSettings.soundSwitch = 1;
		Change("sound_switch", GameSettings.soundSwitch);
	}
	
	public void SoundSwitchOff(GameObject go)
	{
		// 不能保证全局关闭音效
		NGUITools.soundVolume = 0.0f;
		GameSettings.soundSwitch = 0;
		Change("sound_switch", GameSettings.soundSwitch);
	}
	
	public void FluencySwitchOn(GameObject go)
	{
		// On maps to quality level 1 and off to level 2; both index the project's QualitySettings
		// list and apply immediately.
		QualitySettings.SetQualityLevel(1);
		GameSettings.fluencySwitch = 1;
		Change("fluency_switch", GameSettings.fluencySwitch);
	}
	
	public void FluencySwitchOff(GameObject go)
	{
		QualitySettings.SetQualityLevel(2);
		GameSettings.fluencySwitch = 0;
		Change("fluency_switch", GameSettings.fluencySwitch);
	}
	
	private void ControlGuide(GameObject go)
	{
		LevelInfoModel.PlayLevelGuide(true);
	}
	
	// 选择菜单
	private void ControlOption(GameObject go)
	{
		// Index 1 is the PROFILE tab; the panel must be a direct child of the OptionView object.
		OptionView option = transform.parent.GetComponent<OptionView>();
		if (null != option) {
			option.SetSelected(1);
		}
	}
	
	private void ControlSettingTest(GameObject go)
	{
	}
	
	protected void RestoreFinish()
	{
		ComponentConstant.RemoveDialogLoading();
	}
	
	/// <summary>
	/// 变化的回调
	/// </summary>
	/// <param name="key">Key.</param>
	/// <param name="val">Value.</param>
	private void Change(string key, int val)
	{
		// Only the notification is skipped without a listener; the handlers have already stored
		// the value.
		if (null != listener) {
			listener.OnSettingChanged(key, val);
		}
	}
	
	/// <summary>
	/// AdaptView runs first, then the listener is stored before the switches are bound and set.
	/// </summary>
	public void Init(SettingChangedListener listerner)
	{
		AdaptView();
		
		this.listener = listerner;
		
		// In each pair the first handler stores 1 and the second stores 0, matching TurnOn for
		// values above 0.
		InitControlWay(ControlKey, ControlGravity);
		InitDriveView(DriveViewStandard, DriveViewOverlook);
		InitMusicSwitch(MusicSwitchOn, MusicSwitchOff);
		InitSoundSwitch(SoundSwitchOn, SoundSwitchOff);
		InitFluencySwitch(FluencySwitchOn, FluencySwitchOff);
		
		// 点击新手引导
		buttonGuide.SetDelegate(ControlGuide);
		// 点击清除数据
		buttonClear.SetDelegate(ControlOption);
		
		buttonT.SetDelegate(ControlSettingTest);
	}

	/// <summary>
	/// OptionController.Back calls this only if the widget was created.
	/// </summary>
	public void Callback()
	{
		if (null != listener) {
			listener.OnSettingBack();
		}
	}

	/// <summary>
	/// Places the panel under fathre at local origin with fathre's scale and rotation, then passes
	/// the listener to Init.
	/// </summary>
	public static ItemSettingWidget Create(GameObject fathre, SettingChangedListener listener)
	{
		GameObject gameObj = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemSetting"));
		gameObj.transform.parent = fathre.transform;
		gameObj.transform.localPosition = new Vector3(0, 0, 0);
		gameObj.transform.localScale = fathre.transform.localScale;
		gameObj.transform.localEulerAngles = fathre.transform.localEulerAngles;
		ItemSettingWidget created = gameObj.GetComponent<ItemSettingWidget>();
		created.Init(listener);
		
		return created;
	}
}
