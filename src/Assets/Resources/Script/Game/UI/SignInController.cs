/*
 * Shows the daily sign-in dialog and grants the day's reward. CheckShowSignIn compares the current
 * time with the saved sign-in time, works out the next day slot (0 to 6) and the running total,
 * and creates the dialog when a sign-in is due or forced. Init stores those values and builds the
 * seven day items. SignIn then adds the reward from DailyInfoData to GameSettings, saves the new
 * time and counters, shows a toast and closes after the toast's duration. Close calls the dispose
 * delegate and the view's finish delegate, fades the view out and removes the controller 0.2
 * seconds later.
 */
using UnityEngine;
using GameDataInfo;

public class SignInController : AbstractController
{
	private SignInView _al_UI;
	/// <summary>
	/// The current time in seconds since DateTime.MinValue; SignIn saves it as the new last sign-in
	/// time. _signetOld is the day slot into DailyInfoData, and _signetAll is the total number of
	/// sign-ins.
	/// </summary>
	private double _double_gift;
	private int _signetOld;
	private int _signetAll;
	private bool _ifCanSign;
	private bool _ifShowCardShow;
	private bool _isForSignIn;
	private ItemSignInWidget _itemOld;
	private Constant.VoidBoolDelegate _voidBoolDelegate;

	void Awake ()
	{
		this._al_UI = base.GetComponent<SignInView> ();

		this._al_UI._actSignIn = new UIEventListener.VoidDelegate (this.SignIn);
		this._al_UI._actCoantunue = new UIEventListener.VoidDelegate (this.Back);
	}

	public void SignIn (GameObject go)
	{
			this._al_UI.UnableBtnSignIn ();

			// Marks the current day item as collected, if ShowItemSignIn returned one.
			if (null != this._itemOld)
			{
				this._itemOld.SetStateGetted();
			}

			// The slot set by Init picks the reward; for example, slot 2 gives 5000 coin. A slot
			// outside 0 to 6 throws.
			DailyInfo dailyInfo = DailyInfoData.Infos [this._signetOld];
			string tpyeName = dailyInfo.Key;
			int tpyeValue = dailyInfo.Num;
			string nameItemGet = null;
			// Each branch adds the amount to the matching counter and gets the item's display
			// name. A key that matches none leaves nameItemGet null, so no toast appears and the
			// close delay stays at 0.5 s.
			if (tpyeName.Equals (GameData.ItemTypeEnum.coin.ToString())) {
				GameSettings.AddCountCoin (tpyeValue);
				UMengConstant.Bonus("T_ITEM_COIN", tpyeValue, 1, 1);
				nameItemGet = i18n.GetString (5);
			} else if (tpyeName.Equals (GameData.ItemTypeEnum.magnet.ToString())) {
				GameSettings.AddCountMagnet (tpyeValue);
				UMengConstant.Bonus("T_ITEM_MAGNET", tpyeValue, 500, 1);
				nameItemGet = i18n.GetString (10);
			} else if (tpyeName.Equals (GameData.ItemTypeEnum.diamond.ToString())) {
				GameSettings.AddCountDiamond (tpyeValue);
				UMengConstant.Bonus("T_ITEM_DIAMOND", tpyeValue, 1000, 1);
				nameItemGet = i18n.GetString (6);
			} else if (tpyeName.Equals (GameData.ItemTypeEnum.n2o.ToString())) {
				GameSettings.AddCountN2O (tpyeValue);
				UMengConstant.Bonus("T_ITEM_N2O", tpyeValue, 500, 1);
				nameItemGet = i18n.GetString (8);
			} else if (tpyeName.Equals (GameData.ItemTypeEnum.dash.ToString())) {
				GameSettings.AddCountDash (tpyeValue);
				UMengConstant.Bonus("T_ITEM_DASH", tpyeValue, 1000, 1);
				nameItemGet = i18n.GetString (9);
			}

			float delay = 0.5f;
			if (nameItemGet != null)
			{
				// Toast returns how long the toast shows, and Close waits that long.
				delay = ToastWidget.Toast (string.Format(i18n.GetString(494), nameItemGet, tpyeValue));
			}
			
			this._ifShowCardShow = true;
			// GameSettings receives the total before the 999 cap is applied, so the cap affects
			// only the event value sent below.
			GameSettings._timeSignIn = this._double_gift.ToString ();
			GameSettings._signetOld = this._signetOld;
			GameSettings._signetAll = this._signetAll;
			if (this._signetAll > 999)
			{
				this._signetAll = 999;
			}

			UMengConstant.OnEvent ("CheckIn", string.Format("{0}", this._signetAll));
			
			Invoke("Close", delay);
	}

	protected void Close ()
	{
		if (this._voidBoolDelegate != null)
		{
			// _isForSignIn is the last argument given to Create, passed back unchanged.
			this._voidBoolDelegate (this._isForSignIn);
		}
		if (this._al_UI._actDel != null)
		{
			this._al_UI._actDel ();
		}
		this._al_UI.MoveOut ();
		// Removal waits 0.2 s, the same length as the fade started by MoveOut.
		Invoke ("CloseInvoke", 0.2f);
	}

	protected void CloseInvoke ()
	{
		Remove ();
	}

	public void Init (UIEventListener.VoidDelegate createAfter, Constant.VoidBoolDelegate dispose, double nowIntTimeDouble, int lastSignInt, int totalSignInt, bool ifCanSignBoolean, bool ifShowCardBoolean)
	{
		// createAfter is called with null before any state is stored.
		if (createAfter != null)
		{
			createAfter (null);
		}
		this._voidBoolDelegate = dispose;
		this._double_gift = nowIntTimeDouble;
		this._signetOld = lastSignInt;
		this._signetAll = totalSignInt;
		this._ifCanSign = ifCanSignBoolean;
		this._isForSignIn = ifShowCardBoolean;
		// Builds the seven day items. The returned item, which may be null, is the one SignIn
		// marks as collected.
		this._itemOld = this._al_UI.ShowItemSignIn (lastSignInt, this._ifCanSign);
	}

	public override void Back (GameObject gg)
	{
		Close ();
	}

	public static void Create (AbstractController parent, UIEventListener.VoidDelegate createAfter, Constant.VoidBoolDelegate dispose, double nowIntTimeDouble, int lastSignInt, int totalSignInt, bool ifCanSignBoolean, bool ifShowCardBoolean)
	{
		// Places the new view under the PanelRoot object's parent with the same local transform as
		// PanelRoot, initialises it, and pushes it onto parent, which must not be null.
		GameObject instance = (GameObject)(Object.Instantiate (Resources.Load ("Prefab/View/ViewSignIn")));
		GameObject pr = GameObject.FindGameObjectWithTag("PanelRoot");
		instance.transform.parent = pr.transform.parent;
		instance.transform.localPosition = pr.transform.localPosition;
		instance.transform.localScale = pr.transform.localScale;
		instance.transform.localEulerAngles = pr.transform.localEulerAngles;
		instance.GetComponent<SignInController>().Init(createAfter, dispose, nowIntTimeDouble, lastSignInt, totalSignInt, ifCanSignBoolean, ifShowCardBoolean);
		parent.PushView (instance.GetComponent<SignInController>());
	}

	public static bool CheckShowSignIn (AbstractController parent, UIEventListener.VoidDelegate createAfter, Constant.VoidBoolDelegate dispose, bool forceShow, bool isForSignin)
	{
		bool isSignIn = false;
		// When no sign-in is due, total stays 0 and current stays the saved slot; a forced show
		// receives these values.
		int current = 0;
		int total = 0;
		
		System.DateTime now = System.DateTime.Now;
		// The current time as seconds since DateTime.MinValue. The saved time uses the same scale,
		// so MinValue.AddSeconds rebuilds it as a date.
		double double_result = new System.TimeSpan (now.Ticks).TotalSeconds;
		double lastTime = System.Convert.ToDouble (GameSettings._timeSignIn);
		System.DateTime lastTimeDate = System.DateTime.MinValue.AddSeconds (lastTime);
		// Subtracts the whole-day counts since MinValue, which gives the calendar-day gap. For
		// example, last 23:50 and now 00:10 the next day give 1.
		int days = (new System.DateTime (now.Ticks) - System.DateTime.MinValue).Days - (new System.DateTime (lastTimeDate.Ticks) - System.DateTime.MinValue).Days;
		current = GameSettings._signetOld;
		
		// Same day: nothing is due. Next calendar day: due unless the two times of day are less
		// than 5 minutes apart. Two or more days: the streak restarts at slot 0 with a total of 1.
		if (days < 1)
		{
			isSignIn = false;
		}
		else if (days < 2)
		{
			// minutes + hours * 60 is the difference between the two times of day in minutes. Last
			// 10:00 and now 10:03 give 3, so no sign-in yet; now 10:05 gives 5 and allows it.
			int minutes = (new System.DateTime (now.Ticks) - System.DateTime.MinValue).Minutes - (new System.DateTime (lastTimeDate.Ticks) - System.DateTime.MinValue).Minutes;
			int hours = (new System.DateTime (now.Ticks) - System.DateTime.MinValue).Hours - (new System.DateTime (lastTimeDate.Ticks) - System.DateTime.MinValue).Hours;
			if (Mathf.Abs (minutes + hours * 60) < 5)
			{
				isSignIn = false;
			}
			else
			{
				isSignIn = true;
				// The slot wraps after the seventh day, so slot 6 becomes 0, while the total keeps
				// counting.
				current = GameSettings._signetOld + 1;
				total = GameSettings._signetAll + 1;
				if (current >= 7)
				{
					current = 0;
				}
			}
		}
		else
		{
			isSignIn = true;
			current = 0;
			total = 1;
		}
		
		if (isSignIn || forceShow)
		{
			Create (parent, createAfter, dispose, double_result, current, total, isSignIn, isForSignin);
		}
		// Reports whether a sign-in is due, not whether the dialog was created.
		return isSignIn;
	}

	/// <summary>
	/// Applies the same day and 5-minute rules as CheckShowSignIn, without computing slots or
	/// creating the dialog.
	/// </summary>
	public static bool CheckNeedSignIn ()
	{
		bool isSignIn = false;
		
		System.DateTime now = System.DateTime.Now;
		double lastTime = System.Convert.ToDouble (GameSettings._timeSignIn);
		System.DateTime lastTimeDate = System.DateTime.MinValue.AddSeconds (lastTime);
		int days = (new System.DateTime (now.Ticks) - System.DateTime.MinValue).Days - (new System.DateTime (lastTimeDate.Ticks) - System.DateTime.MinValue).Days;
		
		if (days < 1)
		{
			isSignIn = false;
		}
		else if (days < 2)
		{
			int minutes = (new System.DateTime (now.Ticks) - System.DateTime.MinValue).Minutes - (new System.DateTime (lastTimeDate.Ticks) - System.DateTime.MinValue).Minutes;
			int hours = (new System.DateTime (now.Ticks) - System.DateTime.MinValue).Hours - (new System.DateTime (lastTimeDate.Ticks) - System.DateTime.MinValue).Hours;
			if (Mathf.Abs (minutes + hours * 60) < 5)
			{
				isSignIn = false;
			}
			else
			{
				isSignIn = true;
			}
		}
		else
		{
			isSignIn = true;
		}
		return isSignIn;
	}

	/// <summary>
	/// True once SignIn has run on this instance.
	/// </summary>
	public bool IsSignedIn
	{
		get
		{
			return _ifShowCardShow;
		}
	}
}
