/*
 * Runs the settings screen. In Awake it finds its SettingView and the background-music object and
 * gives the view its back, recover and feedback handlers. In Start it passes the view an on/off
 * pair of handlers for each switch. Each handler writes 1 or 0 into one GameSettings field and
 * reports it, with a string key, to the optional listener. Create loads the prefab, sets the
 * after-back delegate and the parent, and pushes the controller onto that parent. With no parent,
 * the controller pushes itself in Start and runs the base Update itself.
 */
using UnityEngine;

public class SettingController : AbstractController
{
	private SettingView _settingView;
	private AbstractController mParentController;
	public UIEventListener.VoidDelegate _setDel;
	public SettingChangedListener _listener;
	private GameObject _musicBg;
	/// <summary>
	/// While true (the default), Back does not remove the controller, and the music switch does not
	/// start or stop the background track.
	/// </summary>
	public bool _isPop = true;

	void Awake ()
	{
		this._settingView = base.GetComponent<SettingView> ();
		// Null when no object carries the tag; the music handlers check for that.
		this._musicBg = GameObject.FindGameObjectWithTag ("SoundBackground");
		this._settingView._delBack = new UIEventListener.VoidDelegate (this.Back);
		this._settingView._delRecover = new UIEventListener.VoidDelegate(this.Recover);
		this._settingView._delFeedback = new UIEventListener.VoidDelegate(this.Feedback);
	}

	void Start ()
	{
		// Without a parent, nothing else has pushed this controller, so it pushes itself. For the
		// same reason, Update runs the base loop only in that case.
		if (null == this.mParentController)
		{
			PushView (this);
		}
		this._settingView.InitControlWay (new UIEventListener.VoidDelegate (this.ControlKey), new UIEventListener.VoidDelegate (this.ControlGravity));
		this._settingView.InitDriveView (new UIEventListener.VoidDelegate (this.DriveViewStandard), new UIEventListener.VoidDelegate (this.DriveViewOverlook));
		this._settingView.InitMusicSwitch (new UIEventListener.VoidDelegate (this.MusicSwitchOn), new UIEventListener.VoidDelegate (this.MusicSwitchOff));
		this._settingView.InitSoundSwitch (new UIEventListener.VoidDelegate (this.SoundSwitchOn), new UIEventListener.VoidDelegate (this.SoundSwitchOff));
		this._settingView.InitFluencySwitch (new UIEventListener.VoidDelegate (this.FluencySwitchOn), new UIEventListener.VoidDelegate (this.FluencySwitchOff));
	}

	public override void Update ()
	{
		if (null == this.mParentController)
		{
			base.Update ();
		}
	}

	public void ControlKey (GameObject gameObject)
	{
		// 1 selects key control and 0 selects gravity. The view treats any value above 0 as on.
		GameSettings._keySwitch = 1;
		OnSettingChanged ("control_way", GameSettings._keySwitch);
	}

	public void ControlGravity (GameObject gameObject)
	{
		GameSettings._keySwitch = 0;
		OnSettingChanged ("control_way", GameSettings._keySwitch);
	}

	public void DriveViewStandard (GameObject gameObject)
	{
		GameSettings._driveView = 1;
		OnSettingChanged ("drive_view", GameSettings._driveView);
	}

	public void DriveViewOverlook (GameObject gameObject)
	{
		GameSettings._driveView = 0;
		OnSettingChanged ("drive_view", GameSettings._driveView);
	}

	public void MusicSwitchOn (GameObject gameObject)
	{
		if (null != this._musicBg && !this._isPop)
		{
			// Only when not a pop-up: turns the volume tween back on and restarts the background
			// track.
			TweenVolume tw = this._musicBg.GetComponent<TweenVolume>();
			tw.enabled = true;
			this._musicBg.audio.Play();
		}
		
		GameSettings._musicSwitch = 1;
		OnSettingChanged ("music_switch", GameSettings._musicSwitch);
	}

	public void MusicSwitchOff (GameObject gameObject)
	{
		if (null != this._musicBg && !this._isPop)
		{
			this._musicBg.audio.Stop();
		}
		GameSettings._musicSwitch = 0;
		OnSettingChanged ("music_switch", GameSettings._musicSwitch);
	}

	public void SoundSwitchOn (GameObject gameObject)
	{
		// Sets NGUI's global UI sound volume as well as the saved flag.
		NGUITools.soundVolume = 1f;
		GameSettings._soundSwitch = 1;
		OnSettingChanged ("sound_switch", GameSettings._soundSwitch);
	}

	public void SoundSwitchOff (GameObject gameObject)
	{
		NGUITools.soundVolume = 0f;
		GameSettings._soundSwitch = 0;
		OnSettingChanged ("sound_switch", GameSettings._soundSwitch);
	}

	public void FluencySwitchOn (GameObject gameObject)
	{
		// On selects quality level 1 and off selects level 2; both are indices into the project's
		// quality settings list.
		QualitySettings.SetQualityLevel (1);
		GameSettings._fluencySwitch = 1;
		OnSettingChanged ("fluency_switch", GameSettings._fluencySwitch);
	}

	public void FluencySwitchOff (GameObject gameObject)
	{
		QualitySettings.SetQualityLevel (2);
		GameSettings._fluencySwitch = 0;
		OnSettingChanged ("fluency_switch", GameSettings._fluencySwitch);
	}

	/// <summary>
	/// The steps run in this order: the after-back delegate is called with null, the controller is
	/// removed unless it is a pop-up, and then the listener receives OnSettingBack.
	/// </summary>
	public override void Back (GameObject gg)
	{
		if (this._setDel != null)
		{
			this._setDel (null);
		}
		if (!this._isPop)
		{
			Remove ();
		}
		if (this._listener != null)
		{
			this._listener.OnSettingBack ();
		}
	}

	private void Recover (GameObject g)
	{
		// Opens PersonalInfoController under the parent, or under this controller when there is no
		// parent.
		AbstractController parent = this.mParentController;
		if (null == parent)
		{
			parent = this;
		}
		PersonalInfoController.Create (parent, null);
	}

	private void Feedback (GameObject g)
	{
		
	}

	protected void RestoreFinish ()
	{
		ComponentConstant.RemoveDialogLoading();
	}

	/// <summary>
	/// Instantiates a new ViewSetting prefab on each call. The parent is set before Start runs, so
	/// Start sees it and does not push the controller a second time.
	/// </summary>
	public static SettingController Create (AbstractController parent, UIEventListener.VoidDelegate delAfterBack)
	{
		GameObject instance = (GameObject)(Object.Instantiate (Resources.Load ("Prefab/View/ViewSetting")));
		SettingController sc = instance.GetComponent<SettingController> ();
		sc.SetDelAfterBack (delAfterBack);
		sc.SetParentController (parent);
		
		if (null != parent) {
			parent.PushView (sc);
		}
		
		return sc;
	}
	
	/// <summary>
	/// Does nothing when no listener is set. The keys used are control_way, drive_view,
	/// music_switch, sound_switch and fluency_switch.
	/// </summary>
	private void OnSettingChanged (string key, int val)
	{
		if (this._listener != null)
		{
			this._listener.OnSettingChanged (key, val);
		}
	}
	
	public void SetParentController (AbstractController parentController)
	{
		this.mParentController = parentController;
	}
	
	public void SetDelAfterBack (UIEventListener.VoidDelegate act)
	{
		this._setDel = act;
	}

	/// <summary>
	/// Implemented by owners that want each change as a key with a 0/1 value, and the back press.
	/// </summary>
	public interface SettingChangedListener
	{
		void OnSettingChanged (string key, int val);

		void OnSettingBack ();
	}
}
