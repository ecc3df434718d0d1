/*
 * Drives the end-of-race result screen. It fills a scrolling list with player result rows, shows a
 * win or lose title, chooses which action buttons appear and wires each button to a delegate that
 * the owner assigned. AddPlayerResult must run before UpdateResult and UpdateRecord, because both
 * read the local player's row that it stores. UpdateResult leaves the buttons disabled;
 * ShowViewAfterLose and ShowGuideResultLose enable them again, but ShowGuideResultWin does not.
 * Each scheduled win sound plays on a newly added AudioSource.
 */
using UnityEngine;
using GameDataInfo;

// 游戏结束
public class ResultView : AbstractView
{
	private const string SPRITE_WIN_TITLE = "img_win_title";
	private const string SPRITE_LOSE_TITLE = "img_lose_title";
	private static Color COLOR_TIME_TITLE 	= new Color(0f, 0.6f, 1f);
	private static Color COLOR_LOSE_TITLE 	= new Color(1f, 0f, 0f);

	/// <summary>
	/// The local player's row, set by AddPlayerResult. It is null until that call, and
	/// UpdateResult, UpdateRecord and PlayerMe all read it.
	/// </summary>
	private ItemPlayerResultWidget _playerMe;
	public GameObject _rootGameObject;
	public UITexture _uiTextureAim;
	public UISprite _uiSpriteResult;
	public UILabel _labelMeScore;
	public UILabel _labelMeTime;
	public LabelButtonWidget _btnMainMenu;
	public GameObject _btnSupergift;
	public UIPanel _uiPanelScrollList;
	public GameObject _playerResultWidget;
	public LabelButtonWidget _btnContinueRobbery;
	public LabelButtonWidget _btnNextLevel;
	public LabelButtonWidget _btnRestart;
	public LabelButtonWidget _btnShare;
	public AudioSource _audioMusic;
	public AudioClip _audioClipWin;

	/// <summary>
	/// These must be assigned by the owner before Start, for the main menu handler, and before
	/// UpdateResult, for the others, because those methods pass on the values the fields hold at
	/// that moment.
	/// </summary>
	public UIEventListener.VoidDelegate _btnMenuExitListener;
	public UIEventListener.VoidDelegate _btnContinueRobberyListener;
	public UIEventListener.VoidDelegate _btnNextListener;
	public UIEventListener.VoidDelegate _btnRestartListener;
	public UIEventListener.VoidDelegate _btnShareListener;

	void Awake()
	{
		// Scales the list's local y position and its clip height (the w component of clipRange) by
		// Constant.UI_CUT_SCALE. The x position, z position, clip center and clip width stay
		// unchanged.
		this._uiPanelScrollList.transform.localPosition = Vector3.Scale (this._uiPanelScrollList.transform.localPosition, new Vector3 (1, Constant.UI_CUT_SCALE, 1));
		this._uiPanelScrollList.clipRange = Vector4.Scale (this._uiPanelScrollList.clipRange, new Vector4 (1, 1, 1, Constant.UI_CUT_SCALE));
		this._btnMainMenu.SetLabel (82);
		this._btnContinueRobbery.SetLabel (i18n.GetString (279));
		this._btnNextLevel.SetLabel (296);
		this._btnRestart.SetLabel (i18n.GetString (297));
		this._btnShare.SetLabel (i18n.GetString (298));
		// Music is enabled here only when the sound switch is 1. Otherwise the AudioSource keeps
		// the state it has in the prefab.
		if (GameSettings._soundSwitch == 1) {
			this._audioMusic.enabled = true;
		}
	}
	
	void Start ()
	{
		UMengConstant.CheckFirstEndRace ();

		this._btnMainMenu.SetDelegate (this._btnMenuExitListener);
	}

	// 将玩家成绩添加到表格中
	public void AddPlayerResult (RaceRegister person, int _isFirst, int _id)
	{
		// Each call adds one row. Only a row whose config marks it as the local player is kept,
		// and a later such row replaces an earlier one.
		ItemPlayerResultWidget playerResultItem = ItemPlayerResultWidget.Create (this._playerResultWidget, person, _isFirst, _id);
		if (person._config.isme)
		{
			this._playerMe = playerResultItem;
		}
	}

	// 更新结果数据
	public void UpdateResult (bool isWin, string scoreString, string timeString)
	{
		// A win shows only the continue button. A loss shows restart and share, and also next
		// level unless the selected level is the last one.
		if (isWin) {
			this._uiSpriteResult.spriteName = SPRITE_WIN_TITLE;
			this._labelMeTime.color = COLOR_TIME_TITLE;
			this._btnContinueRobbery.Show ();
			this._btnContinueRobbery.SetDelegate (this._btnContinueRobberyListener);
			this._btnNextLevel.Remove ();
			this._btnRestart.Remove ();
			this._btnShare.Remove ();
		} else {
			this._uiSpriteResult.spriteName = SPRITE_LOSE_TITLE;
			this._labelMeTime.color = COLOR_LOSE_TITLE;
			this._btnContinueRobbery.Remove ();
			if (LevelInfoModel.GetSelected()._isLastLevel)
			{
				this._btnNextLevel.Remove();
			}
			else
			{
				this._btnNextLevel.Show();
			}
			this._btnNextLevel.SetDelegate (this._btnNextListener);
			this._btnRestart.Show ();
			this._btnRestart.SetDelegate (this._btnRestartListener);
			this._btnShare.Show ();
			this._btnShare.SetDelegate (this._btnShareListener);
		}
		
		// A null string leaves the label as it was. The score is shown only when the local
		// player's row is first; otherwise text 269 is shown in its place. This step needs
		// _playerMe to be set.
		if (scoreString != null) {
			this._labelMeScore.gameObject.SetActive (true);
			if (this._playerMe._isFirst)
			{
				this._labelMeScore.text = i18n.GetString (262) + scoreString;
			}
			else
			{
				this._labelMeScore.text = i18n.GetString (262) + i18n.GetString (269);
			}
		}
		
		if (timeString != null) {
			this._labelMeTime.gameObject.SetActive (true);
			this._labelMeTime.text = i18n.GetString (263) + timeString;
		}

		// On knockout levels both labels are centered horizontally (x = 0, keeping y and z), and
		// their texts are replaced with fixed strings, overriding the text set above.
		LevelInfo level = LevelInfoModel.GetSelected ();
		if (level._isKnockout)
		{
			this._labelMeScore.pivot = UIWidget.Pivot.Center;
			this._labelMeTime.pivot = UIWidget.Pivot.Center;
			this._labelMeScore.transform.localPosition = new Vector3(0, this._labelMeScore.transform.localPosition.y, this._labelMeScore.transform.localPosition.z);
			this._labelMeTime.transform.localPosition = new Vector3(0, this._labelMeTime.transform.localPosition.y, this._labelMeTime.transform.localPosition.z);
			this._labelMeScore.text = i18n.GetString (264);
			this._labelMeTime.text = i18n.GetString (265);
		}

		// The buttons stay disabled until something calls EnableAllButton.
		UnableAllButton ();
	}

	public void UpdateRecord (bool isNewRecord)
	{
		this._playerMe.UpdateRecord (isNewRecord);
	}

	public void UnableAllButton ()
	{
		// This Unity object test is false for a null or destroyed button, so such buttons are
		// skipped.
		if (this._btnContinueRobbery)
		{
			this._btnContinueRobbery.Disabled (false);
		}

		if (this._btnNextLevel)
		{
			this._btnNextLevel.Disabled (false);
		}
		
		if (this._btnRestart)
		{
			this._btnRestart.Disabled (false);
		}

		if (this._btnShare)
		{
			this._btnShare.Disabled (false);
		}
	}
	
	public void EnableAllButton ()
	{
		if (this._btnContinueRobbery)
		{
			this._btnContinueRobbery.Enabled (false);
		}

		if (this._btnNextLevel)
		{
			this._btnNextLevel.Enabled (false);
		}
			
		if (this._btnRestart)
		{
			this._btnRestart.Enabled (false);
		}

		if (this._btnShare)
		{
			this._btnShare.Enabled (false);
		}
	}

	public void ShowViewAfterLose (LevelInfo levelSelected)
	{
		if (levelSelected._isUnlockLevel)
		{
			LevelInfo levelCurrent = LevelInfoModel.Current;
			// The condition reduces to selected level number >= current level number. For example,
			// selected 5 and current 5 gives 1 and opens the after-lose dialog, while selected 4
			// gives 0 and does not.
			if (levelSelected._levelNumber - levelCurrent._levelNumber + 1 >= 1)
			{
				AfterLoseController.Create (this._rootGameObject, this._playerMe);
			}
		}
		EnableAllButton ();
	}

	public void ShowGuideResultLose ()
	{
		ResultLoseGuide.Create (this._rootGameObject, this._uiTextureAim.depth);
		EnableAllButton ();
	}

	public void ShowGuideResultWin ()
	{
		// Unlike the lose guide, this leaves the buttons disabled.
		ResultWinGuide.Create (this._rootGameObject, this._uiTextureAim.depth);
	}

	public void PlaySoundWin (float[] times)
	{
		if (GameSettings._soundSwitch == 1) {
			// Schedules one PlaySoundWinInvoke call per entry, using each entry as a delay in
			// seconds; for example, {0.5f, 1.2f} plays the clip twice. When sound is off, nothing
			// is scheduled.
			for (int i = 0; i < times.Length; i++) {
				float t = times [i];
				base.Invoke ("PlaySoundWinInvoke", t);
			}
		}
	}

	protected void PlaySoundWinInvoke ()
	{
		// Adding a new AudioSource on each call lets overlapping plays run together. The added
		// components stay on this object.
		AudioSource audioSource = base.gameObject.AddComponent<AudioSource> ();
		audioSource.clip = this._audioClipWin;
		audioSource.playOnAwake = false;
		audioSource.Play ();
	}

	public void Show4Gift ()
	{
		// Puts the list panel at depth -1 while the gift view is shown; Hide4Gift sets it back to
		// 0.
		this._uiPanelScrollList.depth = -1;
	}

	public void Hide4Gift (GameObject superGiftInfo)
	{
		this._uiPanelScrollList.depth = 0;
		// The main menu button is hidden only once the super gift has been bought.
		if (GiftInfoModel.GetSuperGiftInfo ()._isBought)
		{
			this._btnMainMenu.Hide ();
		}
	}

	public ItemPlayerResultWidget PlayerMe
	{
		get
		{
			return _playerMe;
		}
	}

	// 再次挑战
	public LabelButtonWidget ToBattleCoreBtn
	{
		get
		{
			return _btnShare;
		}
	}

	// 领取奖励
	public LabelButtonWidget mContinueButton
	{
		get
		{
			return _btnContinueRobbery;
		}
	}
}
