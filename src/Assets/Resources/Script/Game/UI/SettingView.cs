/*
 * Labels the settings widgets in Awake. In Start it gives the title bar and buttons the back,
 * recover and feedback delegates that SettingController stored during its own Awake, and it hides
 * the feedback button. Each Init method attaches an on/off pair of handlers to one switch and sets
 * the switch's starting state from GameSettings, where any value above 0 counts as on.
 */
using UnityEngine;

public class SettingView : AbstractView
{
	public TitleBarNormalWidget _title;
	public SwitchButtonWidget _switchControlWay;
	public SwitchButtonWidget _switchDriveView;
	public SwitchButtonWidget _switchMusicVolume;
	public SwitchButtonWidget _switchSoundVolume;
	public SwitchButtonWidget _switchFluency;
	public LabelButtonWidget _btnRecover;
	public LabelButtonWidget _btnFeedback;
	public UIEventListener.VoidDelegate _delBack;
	public UIEventListener.VoidDelegate _delRecover;
	public UIEventListener.VoidDelegate _delFeedback;

	void Awake ()
	{
		this._title.SetTitle (i18n.GetString(348));
		this._switchControlWay.InitLabel (i18n.GetString(349), i18n.GetString(354), i18n.GetString(355));
		this._switchDriveView.InitLabel (i18n.GetString(350), i18n.GetString(356), i18n.GetString(357));
		this._switchMusicVolume.InitLabel (i18n.GetString(351), i18n.GetString(358), i18n.GetString(359));
		// Music, sound and fluency share the same pair of option labels.
		this._switchSoundVolume.InitLabel (i18n.GetString(352), i18n.GetString(358), i18n.GetString(359));
		this._switchFluency.InitLabel (i18n.GetString(353), i18n.GetString(358), i18n.GetString(359));

		this._btnRecover.SetLabel (i18n.GetString(361));
		this._btnFeedback.SetLabel (i18n.GetString(362));
	}

	void Start ()
	{
		// The delegates are read in Start, which runs after every Awake, so the controller has
		// already filled them.
		this._title.SetDelBack (this._delBack);
		this._btnRecover.SetDelegate (this._delRecover);
		this._btnFeedback.SetDelegate (this._delFeedback);
		this._btnFeedback.gameObject.SetActive (false);
	}

	public void InitControlWay (UIEventListener.VoidDelegate keyAction, UIEventListener.VoidDelegate gravityAction)
	{
		this._switchControlWay.InitDelegate (keyAction, gravityAction);
		// When switching is not allowed, the saved mode is forced to keys (1) without notifying
		// any listener. The switch is then turned on and disabled.
		if (!GameSettings._canSwitchControlModel)
		{
			GameSettings._keySwitch = 1;
		}
		int keySwitch = GameSettings._keySwitch;
		if (keySwitch > 0)
		{
			this._switchControlWay.TurnOn ();
		}
		else
		{
			this._switchControlWay.TurnOff ();
		}
		if (!GameSettings._canSwitchControlModel)
		{
			this._switchControlWay.Disabled ();
		}
	}

	public void InitDriveView (UIEventListener.VoidDelegate standardAction, UIEventListener.VoidDelegate overlookAction)
	{
		this._switchDriveView.InitDelegate (standardAction, overlookAction);
		int driveView = GameSettings._driveView;
		if (driveView > 0)
		{
			this._switchDriveView.TurnOn ();
		}
		else
		{
			this._switchDriveView.TurnOff ();
		}
	}

	public void InitMusicSwitch (UIEventListener.VoidDelegate onAction, UIEventListener.VoidDelegate offAction)
	{
		this._switchMusicVolume.InitDelegate (onAction, offAction);
		int musicSwitch = GameSettings._musicSwitch;
		if (musicSwitch > 0)
		{
			this._switchMusicVolume.TurnOn ();
		}
		else
		{
			this._switchMusicVolume.TurnOff ();
		}
	}

	public void InitSoundSwitch (UIEventListener.VoidDelegate onAction, UIEventListener.VoidDelegate offAction)
	{
		this._switchSoundVolume.InitDelegate (onAction, offAction);
		int soundSwitch = GameSettings._soundSwitch;
		if (soundSwitch > 0)
		{
			this._switchSoundVolume.TurnOn ();
		}
		else
		{
			this._switchSoundVolume.TurnOff ();
		}
	}

	public void InitFluencySwitch (UIEventListener.VoidDelegate otherAction, UIEventListener.VoidDelegate lowAction)
	{
		// The first handler is the on action, so a saved fluency value of 1 shows the switch as
		// on.
		this._switchFluency.InitDelegate (otherAction, lowAction);
		int fluencySwitch = GameSettings._fluencySwitch;
		if (fluencySwitch > 0)
		{
			this._switchFluency.TurnOn ();
		}
		else
		{
			this._switchFluency.TurnOff ();
		}
	}
}
