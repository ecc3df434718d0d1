/*
 * Runs the in-race NGUI HUD. Each frame, UpdateControls reads the player's props, speed, lap time
 * and status and pushes them into sprites, labels and item widgets. It then advances the current
 * RaceUI_Mode, the reset-car and wrong-way timers, and the super-prop banner. Two on-screen turn
 * buttons steer the car: their press callbacks write steering and drifting, and touchType locks
 * out the opposite button while one is held. Firing nitro, super or magnet either uses stock or
 * charges currency through ShowBuyAlert, and the confirm callbacks resume the race and refill the
 * stock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RaceUI_NGUI : RaceUIBase {
	private const float TOUCHING_TIME = 0.033f;
	/// <summary>
	/// Values of touchType. TOUCH_LEFT or TOUCH_RIGHT makes the opposite button's press handler
	/// return early.
	/// </summary>
	private const int TOUCH_NONE = 0;
	private const int TOUCH_LEFT = 1;
	private const int TOUCH_RIGHT = 2;
	public MiniMap map;
	public UISprite spriteSwitchInput;
	public UISprite spriteTurnLeft;
	public UISprite spriteTurnRight;
	public GameObject objWrongWay;
	public UISprite spriteGravityTip;
	public UISprite spriteSpeedNum1;
	public UISprite spriteSpeedNum2;
	public UISprite spriteSpeedNum3;
	public UILabel[] labelTimes;
	public GameObject infoPanel;
	public UILabel labelLap;
	public UILabel labelLapTotal;
	public UILabel labelPosition;
	public UILabel labelPositionTotal;
	public UISprite spriteRaceMode;
	public UILabel labelRaceMode;
	public UILabel labelRaceTip;
	public UILabel labelRaceLeftTime;
	
	public UISprite spriteLifeCount;
	public GameObject label10Sec;
	
	public ReadyGo spriteCountDown;
	public UISprite spriteShieldLevel;
	public UITexture texScreenBackground;
	public Transform transSuperProp;
	public UISprite spriteSuperBackground;
	public UISprite spriteSuperItem;
	public RaceUI_Num crashNum;
	public RaceUI_Num coinNum;
	public RaceUI_NumEx driftNum;
	public RaceUI_Button btnSwitchInput;
	public RaceUI_Button btnCamera;
	public RaceUI_Button btnPause;
	public RaceUI_Button btnResetCar;
	public RaceUI_ButtonX btnTurnLeft;
	public RaceUI_ButtonX btnTurnRight;
	public RaceUI_ItemProgress itemSuper;
	public RaceUI_ItemProgress itemNitro;
	public RaceUI_ItemProgress itemMagnet;
	public RaceUI_ItemProgress itemProp;
	public ScreenChange scrFlash;
	public RaceUI_Status labelStatus;
	/// <summary>
	/// NONE means no super-prop banner is showing. ShowSuperProp sets this field and ResetSuperProp
	/// clears it.
	/// </summary>
	private RaceConst.RandomProperty superPropType = RaceConst.RandomProperty.NONE;
	/// <summary>
	/// Item widget positions for touch-button input; ShowInputScreen applies them and
	/// ShowInputSensor swaps in the sensor set below.
	/// </summary>
	public static readonly Vector3 input_position_super = new Vector3(-90, 250, 0);
	public static readonly Vector3 input_position_nitro = new Vector3(-200, 200, 0);
	public static readonly Vector3 input_position_magnent = new Vector3(-252, 88, 0);
	public static readonly Vector3 sensor_position_super = new Vector3(-60, 280, 0);
	public static readonly Vector3 sensor_position_nitro = new Vector3(-120, 180, 0);
	public static readonly Vector3 sensor_position_magnent = new Vector3(-60, 80, 0);
	/// <summary>
	/// One formatted time string per lap row, indexed by the register's current lap count.
	/// </summary>
	private string[] timeBefore = new string[3];
	public Transform panelRoot;
	public GameObject panelControl;
	public GameObject roadMap;

	private RaceUI_ButtonX[] touchings;

	private TutorialController _tutorialCtrl;

	/// <summary>
	/// Seconds the wrong-way flag has held without a break; reset to 0 as soon as it clears.
	/// </summary>
	private float wrongTime;

	private static readonly Vector3 SCALE_NORMAL = new Vector3(1f, 1f, 1f);
	private static readonly Vector3 SCALE_PRESSED = new Vector3(0.9f, 0.9f, 0.9f);
	private static readonly Color COLOR_PRESSED = Color.yellow;

	private static readonly Color SUPERBG_MAGENT_COLOR = new Color(1f, 0f, 0f, 1f);
	private static readonly Color SUPERBG_NITRO_COLOR = new Color(1f, 0f, 1f, 1f);
	private static readonly Color SUPERBG_POWER_COLOR = new Color(0f, 1f, 1f, 1f);

	public RaceUI_Mode mode;

	/// <summary>
	/// Digits currently shown by the three speed sprites, so a sprite is renamed only when its
	/// digit changes.
	/// </summary>
	int last_100 = 0;

	int last_10 = 0;

	int last_1 = 0;

	int touchType = 0;

	/// <summary>
	/// Remaining slide-in time of the super-prop banner, started at 0.25 s by ShowSuperProp.
	/// </summary>
	float randomPropTime = 0f;

	/// <summary>
	/// Sign flipped every call of BlinkSuperBackground, so the banner background alternates between
	/// y = +5 and y = -5.
	/// </summary>
	private int deltaY = 5;

	Vector3 superbgpos = new Vector3(-540f, 85f, 0f);

	Vector3 directionSpeedOffset = new Vector3(0, 0, 0);

	/// <summary>
	/// Resting x of the banner once its slide-in ends.
	/// </summary>
	float randomPropPos = 0f;

	/// <summary>
	/// Multi-touch is enabled so each turn button can follow its own finger at the same time.
	/// </summary>
	private void Awake() {
		Input.multiTouchEnabled = true;
		btnTurnLeft.Setup(new RaceUI_ButtonX.PressedCallback(OnLeftPressed), new RaceUI_ButtonX.ReleasedCallback
			(OnLeftReleased));
		btnTurnRight.Setup(new RaceUI_ButtonX.PressedCallback(OnRightPressed), new RaceUI_ButtonX.ReleasedCallback
			(OnRightReleased));
		touchings = new RaceUI_ButtonX[]
		{
			btnTurnLeft,
			btnTurnRight
		};
		UIEventListener.Get(btnPause.gameObject).onClick = go => raceManager.Pause();
		UIEventListener.Get(btnCamera.gameObject).onClick = go => SwitchCameraView();
		UIEventListener.Get(btnSwitchInput.gameObject).onClick = go => SwitchInputImp();
		UIEventListener.Get(btnResetCar.gameObject).onClick = go => player.RecoverFromCrashed();
		// InputMethod 1 starts with the on-screen buttons; any other value starts with the sensor.
		var flag = GameSettings.InputMethod == 1;
		SwitchInputMode(flag ? RaceUIBase.InputMode.INPUT_SCREEN : RaceUIBase.InputMode.INPUT_SENSOR, true);

		if (!GameSettings.displayN2oSwitchBtn) {
			btnSwitchInput.gameObject.SetActive(false);
		}

		itemNitro.SetEquipInfo(0);
		itemSuper.SetEquipInfo(1);
		itemMagnet.SetEquipInfo(2);
		if (RaceConst.DEBUG_OPEN_UI) {
			itemNitro.ShowCount(false);
			itemSuper.ShowCount(false);
			itemMagnet.ShowCount(false);
		}
	}

	/// <summary>
	/// Builds the mode handler for the level's modeType and sets up the minimap, then runs one
	/// UpdateControls pass so the HUD is filled before the first frame.
	/// </summary>
	public override void Setup(RaceManager rm) {
		base.Setup(rm);
		labelLapTotal.text = string.Format(i18n.GetString(188), (RaceManager.levelConfig.lapCount + "  "));
		mode = RaceUI_Mode.CreateRaceMode(RaceManager.levelConfig.modeType, this, this.raceManager, this.player);
		map.Setup(rm.levelView, rm);
		this.UpdateControls();
	}

	public override void Reset() {
		base.Reset();
		labelLap.text = "1 /";
		labelTimes[0].color = Color.yellow;
		labelTimes[0].text = "1  00:00.00";
		// Zeroing the cached digits matches the SPEED_TEXT[0] sprites set next, so UpdateSpeed's
		// change checks start from what is on screen.
		this.last_10 = (this.last_100 = 0);
		this.last_1 = (this.last_10);
		spriteSpeedNum1.spriteName = (spriteSpeedNum2.spriteName = (spriteSpeedNum3.spriteName = RaceConst.SPEED_TEXT[0]));
		spriteCountDown.Hide();
		// Only the first lap row stays visible; NewLap reveals later rows one at a time.
		for (int i = 1; i < 3; i++) {
			labelTimes[i].cachedGameObject.SetActive(false);
		}

		mode.Reset();
		ResetNumbers();
		ResetSuperProp();
		ResetWrongNumbers();
		btnResetCar.SetActive(false);
		objWrongWay.SetActive(false);
		btnTurnLeft.Reset();
		btnTurnRight.Reset();
		itemProp.Reset();
		itemSuper.StopPingPong();

		itemNitro.StopPingPong();
		itemMagnet.StopPingPong();
	}

	/// <summary>
	/// newLap is the zero-based new lap index and must be at least 1 and below labelTimes.Length.
	/// For example, newLap 1 shows "2 /", turns row 0 white and highlights row 1.
	/// </summary>
	public override void NewLap(int newLap) {
		labelLap.text = (newLap+1) + " /";
		labelTimes[newLap - 1].color = Color.white;
		labelTimes[newLap].color = Color.yellow;
		labelTimes[newLap].cachedGameObject.SetActive(true);
	}

	/// <summary>
	/// Splits the integer part of player.speed into hundreds, tens and ones, e.g. 187 becomes 1, 8,
	/// 7, each picking a SPEED_TEXT sprite.
	/// </summary>
	void UpdateSpeed(int kmh) {
		int num4 = (int) player.speed;
		int num = num4 / 100;
		if (num != this.last_100) {
			this.last_100 = num;
			spriteSpeedNum1.spriteName = (RaceConst.SPEED_TEXT[this.last_100]);
		}
		num4 = num4 % 100;
		num = num4 / 10;
		if (num != this.last_10) {
			this.last_10 = num;
			spriteSpeedNum2.spriteName = (RaceConst.SPEED_TEXT[num4 / 10]);
		}
		num = num4 % 10;
		if (num != this.last_1) {
			this.last_1 = num;
			spriteSpeedNum3.spriteName = (RaceConst.SPEED_TEXT[this.last_1]);
		}
	}
	
	void ResetWrongNumbers() {
		this.itemProp.propType = -1;
		this.itemProp.progress = 0;
	}


	protected override void UpdateControls() {
		if (currentInputMode == RaceUIBase.InputMode.INPUT_SCREEN) {
			var touches = Input.touches;
			// Every touch is tested against both buttons, so one finger can hold left while
			// another holds right.
			for (int i = 0; i < touches.Length; i++) {
				int fingerId = touches[i].fingerId;
				btnTurnLeft.TestTouch(fingerId, touches[i].phase, touches[i].position);
				btnTurnRight.TestTouch(fingerId, touches[i].phase, touches[i].position);
			}
		}

		itemNitro.progress = player.stockProp.GetProgress();
		itemNitro.timeSecond = player.stockProp.keepTime;
		itemSuper.progress = player.sprintStockProp.GetProgress();
		itemSuper.timeSecond = player.sprintStockProp.keepTime;
		itemMagnet.progress = player.magnetStockProp.GetProgress();
		itemMagnet.timeSecond = player.magnetStockProp.keepTime;
		float delta = Time.deltaTime;
		// With no random prop, propType -1 and progress 0 blank the prop slot.
		if (player.randomProp != null) {
			this.itemProp.propType = ((int) player.randomProp.propType);
			this.itemProp.progress = (player.randomProp.GetProgress());
		} else {
			this.itemProp.propType = -1;
			this.itemProp.progress = 0f;
		}
		UpdateSpeed((int) player.speed);
		RaceRegister register = player.raceRegister;
		int currentLap = register.lapCount;
		// Passes the current lap's time in hundredths of a second to FormatSeconds, e.g. 12.34 s
		// becomes 1234.
		timeBefore[currentLap] = FormatSeconds(currentLap + 1, (int) ((register.lapTimes[currentLap] * 100f)));
		labelTimes[currentLap].text = timeBefore[currentLap];

		mode.Update(delta);

		RefreshResetCarUI(delta);
		RefreshWrongWayUI(delta);

		UpdateSuperPropUI(delta);
	}

	/// <summary>
	/// While randomPropTime runs down, the banner slides in. After that, as long as a prop type is
	/// set, the background blinks every frame at its resting position.
	/// </summary>
	void UpdateSuperPropUI(float deltaTime) {
		if (randomPropTime > 0f) {
			UpdateUISuperPropPosition();
			randomPropTime -= deltaTime;
		} else if (superPropType != RaceConst.RandomProperty.NONE) {
			BlinkSuperBackground();
			randomPropTime = 0f;
			UpdateUISuperPropPosition();
		}
	}

	/// <summary>
	/// The reset-car button appears only after the player has needed a reset for more than 2 s
	/// without a break; e.g. at 30 fps it takes about 61 frames.
	/// </summary>
	void RefreshResetCarUI(float deltaTime) {
		if (player.NeedReset()) {
			memberTime += deltaTime;
		} else {
			memberTime = 0f;
		}
		btnResetCar.SetActive(memberTime > 2);
	}

	void RefreshWrongWayUI(float deltaTime) {
		if (player.raceRegister.wrongWay) {
			wrongTime += deltaTime;
		} else {
			wrongTime = 0f;
		}

		// The wrong-way sign also waits 2 s, and SetActive is called only when the state actually
		// changes.
		if (wrongTime > 2.0f) {
			if (!objWrongWay.activeSelf)
				objWrongWay.SetActive(true);
		} else {
			if (objWrongWay.activeSelf)
				objWrongWay.SetActive(false);
		}
	}


	public void EatARandomProp() {
		itemProp.EatARandomgProp();
	}

	protected override void ShowInputScreen() {
		spriteSwitchInput.spriteName = ("btn_gravity");
		btnSwitchInput.gameObject.SetActive(GameSettings.displayN2oSwitchBtn);
		btnTurnLeft.SetActive(true);
		btnTurnRight.SetActive(true);
		itemSuper.transform.localPosition = input_position_super;
		itemNitro.transform.localPosition = input_position_nitro;
		itemMagnet.transform.localPosition = input_position_magnent;
	}

	protected override void ShowInputSensor() {
		spriteSwitchInput.spriteName = ("btn_key");
		btnSwitchInput.gameObject.SetActive(GameSettings.displayN2oSwitchBtn);
		btnTurnLeft.SetActive(false);
		btnTurnRight.SetActive(false);
		itemSuper.transform.localPosition = sensor_position_super;
		itemNitro.transform.localPosition = sensor_position_nitro;
		itemMagnet.transform.localPosition = sensor_position_magnent;
	}

	public override void ShowCountDown(int num) {
		base.ShowCountDown(num);
		if (num == 3) {
			panelControl.SetActive(true);
			roadMap.SetActive(true);
			base.gameObject.SetActive(true);
			this.raceManager.raceCamera.EnableBlurEffect(false);
		}
		this.spriteCountDown.ShowNum(num);
		if (num == 0) {
			StartCoroutine(HideCountDown());
		}
	}

	private IEnumerator HideCountDown() {
		yield return new WaitForSeconds(1f);
		this.spriteCountDown.Hide();
	}

	public override void ShowRacingWindow(bool show) {
		if (!base.gameObject.activeSelf) {
			base.gameObject.SetActive(true);
		}
		if (!show) {
			this.spriteCountDown.Hide();
		}
		base.ShowRacingWindow(show);
	}


	public override void HideRacingWindow() {
		
		this.gameObject.SetActive(false);
	}

	public void SwitchInputImp() {
		if (currentInputMode == RaceUIBase.InputMode.INPUT_SCREEN) {
			SwitchInputSensor();
			spriteGravityTip.cachedGameObject.SetActive(true);
		} else {
			SwitchInputScreen();
			spriteGravityTip.cachedGameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Steering is the square of pressTime times 3, negated for left, so it grows quadratically
	/// with hold time; a 0.2 s hold gives (0.6)² = 0.36, i.e. -0.36. Drifting turns on once the
	/// hold exceeds MAX_DRIFT_DURATION.
	/// </summary>
	private void OnLeftPressed(RaceUI_ButtonX btn) {
		if (touchType == TOUCH_RIGHT)
			return;
		steering = (btn.pressTime * 3f);
		steering *= -steering;
		drifting = (btn.pressTime > RaceConst.MAX_DRIFT_DURATION);
	}

	/// <summary>
	/// When elegant is true, the button stays highlighted and shrunk, and touchType blocks the
	/// right button. Otherwise the look is restored, the lock and drifting are cleared, and the
	/// right button's press time restarts.
	/// </summary>
	private void OnLeftReleased(RaceUI_ButtonX target, bool elegant) {
		if (elegant) {
			spriteTurnLeft.color = COLOR_PRESSED;
			touchType = TOUCH_LEFT;
			target.target.localScale = SCALE_PRESSED;
		}
		else {
			spriteTurnLeft.color = Color.white;
			touchType = TOUCH_NONE;
			drifting = false;
			btnTurnRight.ResetPressTime();
			target.target.localScale = SCALE_NORMAL;
		}
	}

	/// <summary>
	/// Mirror of OnLeftPressed with a positive result, so a 0.2 s hold gives +0.36.
	/// </summary>
	private void OnRightPressed(RaceUI_ButtonX btn) {
		if (touchType == TOUCH_LEFT) return;
		steering = (btn.pressTime * 3f);
		steering *= steering;
		drifting = (btn.pressTime > RaceConst.MAX_DRIFT_DURATION);
	}

	private void OnRightReleased(RaceUI_ButtonX target, bool elegant) {
		if (elegant) {
			spriteTurnRight.color = COLOR_PRESSED;
			touchType = TOUCH_RIGHT;
			target.target.localScale = SCALE_PRESSED;
		}
		else {
			spriteTurnRight.color = Color.white;
			touchType = TOUCH_NONE;
			drifting = false;
			btnTurnLeft.ResetPressTime();
			target.target.localScale = SCALE_NORMAL;
		}
	}

	/// <summary>
	/// With the debug UI off, the first tutorial loads only on the first race of this mode and only
	/// when none exists. With it on, input is forced to screen buttons and any old tutorial is
	/// destroyed before a new one is created.
	/// </summary>
	public override void ShowHelp() {
		if (!RaceConst.DEBUG_OPEN_UI) {
			if (GameSettings.GetFirstRaceOfMode(RaceManager.levelConfig.modeType) && _tutorialCtrl == null) {
				var go = Resources.Load("Prefab/Race/_RaceTutorial") as GameObject;
				var tutorial = (GameObject)UnityEngine.Object.Instantiate(go);
				tutorial.transform.parent = panelRoot;
				this._tutorialCtrl = tutorial.AddComponent<First_Tutorial>();
				this._tutorialCtrl.ShowHelp(this);
			}
		} else {

			if (currentInputMode != RaceUIBase.InputMode.INPUT_SCREEN) {
				SwitchInputScreen();
			}
			StopHelp();
			if (_tutorialCtrl == null) {
				var go = Resources.Load("Prefab/Race/_RaceTutorial") as GameObject;
				var tutorial = (GameObject)UnityEngine.Object.Instantiate(go);
				tutorial.transform.parent = panelRoot;
				this._tutorialCtrl = tutorial.AddComponent<NewerTutorial>();
				this._tutorialCtrl.ShowHelp(this);
			}
		}

	}

	/// <summary>
	/// Instantiates the prefab under panelRoot so it belongs to the race panel hierarchy.
	/// </summary>
	private GameObject CreatePanelChild(GameObject prefab) {
		var child = UnityEngine.Object.Instantiate(prefab) as GameObject;
		child.transform.parent = panelRoot;
		return child;
	}

	/// <summary>
	/// Destroys the whole tutorial object and clears the reference, which lets ShowHelp create a
	/// new one later.
	/// </summary>
	public override void StopHelp() {
		if (_tutorialCtrl != null) {
			UnityEngine.Object.Destroy(_tutorialCtrl.gameObject);
			_tutorialCtrl = null;
		}
	}

	public override void SuspendHelp() {
		if (_tutorialCtrl != null) {
			_tutorialCtrl.Suspend();
		}
	}

	public override void ContinueHelp() {
		if (_tutorialCtrl != null) {
			_tutorialCtrl.Continue();
		}
	}

	public void EnableSwitchInputButton(bool show) {
		btnSwitchInput.gameObject.SetActive(show);
	}

	public override void NextCheckPoint(bool isRight) {
		mode.NextCheckPoint(isRight);
	}

	public override void ShowDangrous(bool show) {
		spriteShieldLevel.gameObject.SetActive(show);
		if (show) {
			raceManager.raceSound.PlayToolSound(SoundController.SoundType.AUDIO_DANGROUSLOOP);
		}
	}

	/// <summary>
	/// Restarts the 0.25 s slide-in and picks the icon and background colour for the prop type; any
	/// other type keeps the previous icon and colour.
	/// </summary>
	public override void ShowSuperProp(RaceConst.RandomProperty rp) {
		superPropType = rp;
		randomPropTime = 0.25f;

		// The resting x scales with the square of SCREEN_SCALE_X; at a scale of 1 it is -100.
		randomPropPos = -100f * Constant.SCREEN_SCALE_X * Constant.SCREEN_SCALE_X;

		switch (rp) {
		case RaceConst.RandomProperty.MANGENT:
			spriteSuperItem.spriteName = ("efx_superMagnet");
			spriteSuperBackground.color = SUPERBG_MAGENT_COLOR;
			break;
		case RaceConst.RandomProperty.NITRO:
			spriteSuperItem.spriteName = ("efx_superN2o");
			spriteSuperBackground.color = SUPERBG_NITRO_COLOR;
			break;
		case RaceConst.RandomProperty.POWER:
			spriteSuperItem.spriteName = ("efx_superDash");
			spriteSuperBackground.color = SUPERBG_POWER_COLOR;
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// While a prop is set, x = rest - 2000·t: at t = 0.25 it is 500 units left of rest, and at t =
	/// 0 it is at rest. When no prop is set, x = rest + 500·(4t - 1), which is rest - 500 at t = 0,
	/// parking the banner off to the side.
	/// </summary>
	private void UpdateUISuperPropPosition() {

		if (superPropType != RaceConst.RandomProperty.NONE) {
			superbgpos.x = randomPropPos - 500f * randomPropTime * 4f;
		} else {
			superbgpos.x = randomPropPos + 500f * (randomPropTime * 4f - 1f);
		}
		transSuperProp.localPosition = superbgpos;
	}

	/// <summary>
	/// Moves only the background sprite, so the icon stays still while the background jitters 10
	/// units between frames.
	/// </summary>
	private void BlinkSuperBackground() {

		deltaY = -deltaY;

		directionSpeedOffset.y = deltaY;

		spriteSuperBackground.cachedTransform.localPosition = directionSpeedOffset;
	}

	/// <summary>
	/// Applies the parked position at once instead of waiting for the next frame.
	/// </summary>
	void ResetSuperProp() {
		superPropType = RaceConst.RandomProperty.NONE;
		randomPropTime = 0f;
		UpdateUISuperPropPosition();
	}

	/// <summary>
	/// Coin counts are shown only when modeType is 3.
	/// </summary>
	public override void ShowCoinNum(int num) {
		if (RaceManager.levelConfig.modeType == 3) {
			coinNum.Show(num, true);
		}
	}

	/// <summary>
	/// Crash counts apply only when modeType is 2. The count is stored and shown 0.5 s later
	/// together with the kill sound; if several calls land within that delay, each delayed call
	/// shows the latest stored count.
	/// </summary>
	public override void ShowCrashNum(int num) {
		if (RaceManager.levelConfig.modeType == 2) {
			this.crash_num = num;
			this.Invoke("PlaySoundKill", 0.5f);
		}
	}

	int crash_num;

	protected void PlaySoundKill() {
		crashNum.Show(crash_num, true);
		raceManager.raceSound.PlayToolSound(SoundController.SoundType.AUDIO_MODEIMPACTKILL);
	}

	/// <summary>
	/// The multiplier is drawn only for chains longer than one drift.
	/// </summary>
	public override void ShowDriftNum(int score, int times) {
		if (RaceManager.levelConfig.modeType == 5) {

			driftNum.Show(score, false);
			if (times > 1) {
				driftNum.ShowFactor(times);
			}
		}
	}

	/// <summary>
	/// Applies only when modeType is 5. For passType 0, a score of 300 or more shows string 170 and
	/// 100–299 shows string 169; for any other passType, 50 or more shows string 168. For example,
	/// passType 0 with 250 shows string 169.
	/// </summary>
	public override void HideDriftNum(UIEventListener.FloatDelegate offsetChanged, int passType, int driftScores) {
		if (RaceManager.levelConfig.modeType == 5) {
			driftNum.AddScore(offsetChanged, passType, driftScores);
			if (passType == 0) {
				if (driftScores >= 300) {
					ShowStatusText(i18n.GetString(170));
				} else if (driftScores >= 100) {
					ShowStatusText(i18n.GetString(169));
				}
			} else {
				if (driftScores >= 50) {
					ShowStatusText(i18n.GetString(168));
				}
			}
		}
	}

	void ResetNumbers() {
		coinNum.Hide();
		crashNum.Hide();
		driftNum.Hide();
	}

	private GameObject raceModeInfoInstance;
	/// <summary>
	/// Hides the minimap and controls until ShowCountDown(3) brings them back. The mode-info panel
	/// is created only when its intro is not skipped and none exists yet, and the camera is blurred
	/// behind it. Returns that panel's RaceUI_ModeInfo, or null when no panel exists.
	/// </summary>
	public override RaceUI_ModeInfo ShowRaceInfo() {

		roadMap.SetActive(false);
		panelControl.SetActive(false);
		base.gameObject.SetActive(true);

		if (!GameSettings.GetSkipModeIntroduce(RaceManager.levelConfig.modeType) && this.raceModeInfoInstance == null) {
			var go = Resources.Load("Prefab/Race/_RaceModeInfo") as GameObject;
			this.raceModeInfoInstance = this.CreatePanelChild(go);
			this.raceManager.raceCamera.EnableBlurEffect(true);
		}

		ShowHelp();

		RaceUI_ModeInfo raceUI_ModeInfo;
		if (this.raceModeInfoInstance != null) {
			raceUI_ModeInfo = this.raceModeInfoInstance.GetComponent<RaceUI_ModeInfo>();
		} else {
			raceUI_ModeInfo = null;
		}
		return raceUI_ModeInfo;
	}

	public override void HideRaceInfo() {
		if (this.raceModeInfoInstance != null) {
			UnityEngine.Object.DestroyImmediate(this.raceModeInfoInstance);
			this.raceModeInfoInstance = null;
		}
	}

	/// <summary>
	/// Acts only while racing and only when the nitro slot's progress is 0 or less. It fires from
	/// stock when UseN2O allows it or the debug UI is on; otherwise it goes through the purchase
	/// path.
	/// </summary>
	public override void NitroFire() {
		if (raceManager.raceStatus != RaceStatus.Racing)
			return;
		if (itemNitro.progress > 0)
			return;
		if (RaceConst.DEBUG_OPEN_UI || GameSettings.UseN2O()) {
			player.stockProp.FireProp();
		}
		else {
			ShowBuyAlert(8, itemNitro.GetBuyInfo(), new Constant.VoidStringDelegate(this.OnConfirmSuccess), new UIEventListener.VoidDelegate(this.OnConfirmCancel));
		}
	}

	/// <summary>
	/// Resumes the race, records the bought item id, and refills stock from
	/// GameSettings.nitroCount. It fires only if stock is now usable, then logs the exchange with
	/// the selected level id.
	/// </summary>
	private void OnConfirmSuccess(string msg) {
		this.raceManager.Continue();
		player.iTheCurEquip = itemNitro.GetBuyInfo().id;
		player.stockProp.Refresh(GameSettings.nitroCount);
		if (GameSettings.UseN2O()) {
			player.stockProp.FireProp();
		}
		UMengConstant.OnEvent("Exchange", string.Format("Race_N2_{0}", (Utils.FormatDoubleDigit(LevelInfoModel.GetSelected().id))));
	}

	private void OnConfirmCancel(GameObject btn) {
		this.raceManager.Continue();
	}

	public override void SuperFire() {
		if (raceManager.raceStatus != RaceStatus.Racing)
			return;
		if (itemSuper.progress > 0)
			return;
		if (RaceConst.DEBUG_OPEN_UI || GameSettings.UseDash()) {
			player.sprintStockProp.FireProp();
		}
		else {
			ShowBuyAlert(9, itemSuper.GetBuyInfo(), new Constant.VoidStringDelegate(this.OnSuperConfirmSuccess), new UIEventListener.VoidDelegate(this.OnConfirmCancel));
		}
	}

	private void OnSuperConfirmSuccess(string msg) {
		this.raceManager.Continue();
		player.iTheCurSuper = itemSuper.GetBuyInfo().id;
		player.sprintStockProp.Refresh(GameSettings.superSprintCount);
		if (GameSettings.UseDash()) {
			player.sprintStockProp.FireProp();
		}
		UMengConstant.OnEvent("Exchange", string.Format("Race_Spurt_{0}", (Utils.FormatDoubleDigit(LevelInfoModel.GetSelected().id))));
	}

	public override void MagnetFire() {
		if (raceManager.raceStatus != RaceStatus.Racing)
			return;
		if (itemMagnet.progress > 0)
			return;
		if (RaceConst.DEBUG_OPEN_UI || GameSettings.UseMagnet()) {
			player.magnetStockProp.FireProp();
		}
		else {
			ShowBuyAlert(10, itemMagnet.GetBuyInfo(), new Constant.VoidStringDelegate(this.OnMagnetConfirmSuccess), new UIEventListener.VoidDelegate(this.OnConfirmCancel));
		}
	}

	private void OnMagnetConfirmSuccess(string msg) {
		this.raceManager.Continue();
		player.iTheCurMagnet = itemMagnet.GetBuyInfo().id;
		player.magnetStockProp.Refresh(GameSettings.magnetCount);
		if (GameSettings.UseMagnet()) {
			player.magnetStockProp.FireProp();
		}
		UMengConstant.OnEvent("Exchange", string.Format("Race_Magnet_{0}", (Utils.FormatDoubleDigit(LevelInfoModel.GetSelected().id))));
	}

	/// <summary>
	/// First tries to pay directly in diamonds or coins, depending on currencyType; on success it
	/// calls method with the bought item and returns true without pausing. Otherwise it suspends
	/// the race and opens the buy dialog with both callbacks, and either callback resumes the race.
	/// </summary>
	private bool ShowBuyAlert(int stringResId, BuyInfo info, Constant.VoidStringDelegate method, UIEventListener.VoidDelegate noCallback) {
		if (info.currencyType.Equals(GameData.CurrencyTypeEnum.DIA.ToString())) {
			if (GameSettings.SubCountDiamond(info.buyCount)) {
				method.Invoke(BuyInfoModel.GetItem(info.ItemTypeName, info.itemValue));
				return true;
			}
		}
		else {
			if (GameSettings.SubCountCoin(info.buyCount)) {
				method.Invoke(BuyInfoModel.GetItem(info.ItemTypeName, info.itemValue));
				return true;
			}
		}
		this.raceManager.Suspend();
		BuyInfoModel.Buy(info, i18n.GetString(stringResId), this, method, noCallback, new object[0]);
		return false;
	}

	public override void FlashScreen() {
		scrFlash.ShowScreenFlash();
	}

	public override void ShowStatusText(string msg) {
		labelStatus.ShowText(msg);
	}

	/// <summary>
	/// The nitro slot pulses only in modeType 0 or 1, while racing, and while the slot's progress
	/// is 0 or less; the super and magnet variants below follow the same pattern for their own
	/// modes.
	/// </summary>
	public void HiliProptypeNitro() {
		if ((RaceManager.levelConfig.modeType != 1) && (RaceManager.levelConfig.modeType != 0)) return;
		if (raceManager.raceStatus != RaceStatus.Racing || this.itemNitro == null || itemNitro.progress > 0) return;
		itemNitro.PingPong();
	}

	public void HiliProptypeSuper() {
		if ((RaceManager.levelConfig.modeType != 2) && (RaceManager.levelConfig.modeType != 4)) return;
		if (raceManager.raceStatus != RaceStatus.Racing || this.itemSuper == null || itemSuper.progress > 0) return;
		itemSuper.PingPong();
	}

	public void HiliProptypeMagnent() {
		if ((RaceManager.levelConfig.modeType != 3)) return;
		if (raceManager.raceStatus != RaceStatus.Racing || this.itemMagnet == null || itemMagnet.progress > 0) return;
		itemMagnet.PingPong();
	}
}
