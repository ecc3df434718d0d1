/*
 * Builds and animates the sign-in dialog. It creates the seven day items and wires the sign button
 * to sign-in when signing is allowed, or to continue otherwise. MoveOut plays each logo's out
 * animation and fades the whole view out over 0.2 seconds. SignInController fills the delegates in
 * its Awake, before Init calls ShowItemSignIn.
 */
using UnityEngine;

public class SignInView : AbstractView
{
	private ItemSignInWidget _isCurrent;
	public UIEventListener.VoidDelegate _actSignIn;
	public UIEventListener.VoidDelegate _actCoantunue;
	public Constant.VoidVoidDelegate _actDel;
	public UILabel _tvLogin;
	public GameObject _rootGameObject;
	public LabelButtonWidget _btnSign;
	public SwitchScaleWidget[] _aivLogo;

	void Awake ()
	{
		this._tvLogin.text = i18n.GetString (0);
		this._btnSign.SetLabel (i18n.GetString (3));
	}

	void Start ()
	{
	}

	public ItemSignInWidget ShowItemSignIn (int lastSign, bool ifCanSign)
	{
		// Keeps the last item for which Create returns non-null. The result is null if Create
		// returns null for all seven days.
		this._isCurrent = null;
		for (int i = 0; i < 7; i++) {
			ItemSignInWidget item = ItemSignInWidget.Create (this._rootGameObject, i, this._actSignIn, lastSign, ifCanSign);
			if (null != item)
			{
				this._isCurrent = item;
			}
		}
		if (ifCanSign)
		{
			this._btnSign.SetDelegate (this._actSignIn);
		}
		else
		{
			// When signing is not allowed, the button is relabelled and acts as continue, which
			// the controller wires to its Back.
			this._btnSign.SetLabel (454);
			this._btnSign.SetDelegate (this._actCoantunue);
		}
		return this._isCurrent;
	}

	public void UnableBtnSignIn ()
	{
		this._btnSign.Remove ();
	}

	public ItemSignInWidget CurrentItem
	{
		get
		{
			return _isCurrent;
		}
	}

	public ItemSignInWidget finishViewIconSign
	{
		get
		{
			return _isCurrent;
		}
	}

	public LabelButtonWidget VIEW_BUTTON_SIGN_IN
	{
		get
		{
			return _btnSign;
		}
	}

	public Constant.VoidVoidDelegate FinishGuide
	{
		get
		{
			return _actDel;
		}
		set
		{
			_actDel = value;
		}
	}

	public void MoveOut ()
	{
		foreach (SwitchScaleWidget logo in this._aivLogo) {
			logo.Out ();
		}
		// Each call adds a TweenAlpha that fades alpha from 1 to 0 over 0.2 s with ease-out.
		TweenAlpha twa = base.gameObject.AddComponent<TweenAlpha>();
		twa.from = 1f;
		twa.to = 0f;
		twa.duration = 0.2f;
		twa.method = UITweener.Method.EaseOut;
	}
}
