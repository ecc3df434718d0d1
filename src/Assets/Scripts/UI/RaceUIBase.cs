/*
 * The base race UI, which also serves as the hero car's control input. The car always accelerates
 * and never brakes; turning and drifting come from steering and drifting, which subclasses fill in
 * UpdateControls. The base owns the pause, settings and results windows: each is created on demand
 * and nulled on hide, so showing one again builds it fresh. Most display hooks are empty virtuals
 * for subclasses. Setup must run first, since raceManager stays null until then and Update skips
 * control polling while it is null.
 */
using UnityEngine;

public class RaceUIBase : AbstractController, RaceUI, UserControlInput
{
	public enum InputMode
	{
		INPUT_SCREEN,	// 屏幕按键
		INPUT_SENSOR,	// 重力感应
	}

	protected RaceManager raceManager;
	protected WMCar_4 player;
	protected InputMode currentInputMode = InputMode.INPUT_SCREEN;
	/// <summary>
	/// The sign decides Left (below 0) and Right (above 0), and the value itself is Turn. 0 means
	/// straight ahead.
	/// </summary>
	protected float steering;
	protected bool drifting;
	protected float memberTime;
	private AbstractController pauseWindow;
	private AbstractController finishedWindow;
	private SettingController settingWindow;

	public virtual void Setup(RaceManager mgr)
	{
		raceManager = mgr;
		player = mgr.heroCar;
	}
	public virtual void Reset()
	{
		steering = 0f;
		drifting = false;
		memberTime = 0f;
	}
	public virtual void ContinueRace()
	{
		// The pause window is removed before the manager resumes, so it is never left open over
		// the race. RestartRace does the same.
		HidePauseWindow();
		raceManager.Resume();
	}
	public virtual void RestartRace()
	{
		HidePauseWindow();
		raceManager.RestartGame();
	}
	public virtual void ShowCountDown(int clock) { }
	public virtual void ShowSettingWindow()
	{
		// pauseWindow is handed over as the first argument, and the window's close callback calls
		// HideSettingWindow.
		settingWindow = SettingController.Create(pauseWindow, go => HideSettingWindow());
	}
	public virtual void HideSettingWindow()
	{
		if (settingWindow != null)
		{
			settingWindow.Remove();
			settingWindow = null;
		}
	}
	public virtual void ShowRacingWindow(bool showGo)
	{
		gameObject.SetActive(true);
	}
	public virtual void HideRacingWindow()
	{
		gameObject.SetActive(false);
	}
	public virtual void ShowPauseWindow()
	{
		// The null guard stops repeated calls from stacking a second pause window.
		if (pauseWindow == null)
		{
			pauseWindow = PauseController.Create();
		}
	}
	public virtual void HidePauseWindow()
	{
		if (pauseWindow != null)
		{
			pauseWindow.Remove();
			pauseWindow = null;
		}
	}
	public virtual void ShowFinishedWindow()
	{
		if (finishedWindow == null)
		{
			finishedWindow = ResultController.Create();
		}
	}
	public virtual void HideFinishedWindow()
	{
		if (finishedWindow != null)
		{
			finishedWindow.Remove();
			finishedWindow = null;
		}
	}
	public virtual void NewLap(int lap) { }
	public virtual void NextCheckPoint(bool newLap) { }
	public virtual void ShowDangrous(bool show) { }
	public virtual RaceUI_ModeInfo ShowRaceInfo() { return null; }
	public virtual void HideRaceInfo() { }
	public virtual void ShowSuperProp(RaceConst.RandomProperty prop) { }
	public virtual void ShowCoinNum(int total) { }
	public virtual void ShowCrashNum(int total) { }
	public virtual void ShowDriftNum(int total, int factor) { }
	public virtual void HideDriftNum(UIEventListener.FloatDelegate callback, int reason, int score) { }
	public virtual void ShowHelp() { }
	public virtual void StopHelp() { }
	public virtual void SuspendHelp() { }
	public virtual void ContinueHelp() { }
	public virtual void FlashScreen() { }
	public virtual void ShowStatusText(string text) { }
	public virtual void NitroFire() { }
	public virtual void SuperFire() { }
	public virtual void MagnetFire() { }
	protected virtual void UpdateControls() { }
	protected virtual void ShowInputScreen() { }
	protected virtual void ShowInputSensor() { }

	// 比赛进行中每帧刷新操作和显示
	public override void Update()
	{
		base.Update();
		// Controls are polled only while Racing and not suspended. At other times steering and
		// drifting keep their last values.
		if (raceManager != null && raceManager.raceStatus == RaceStatus.Racing && !raceManager.IsSuspended())
		{
			// 没有按住转向键时回正
			steering = 0f;
			UpdateControls();
		}
	}

	public void SwitchInputMode(InputMode mode, bool force)
	{
		// force lets a caller apply the current mode again, which rebuilds its controls. Without
		// it, choosing the same mode returns early.
		if (!force && currentInputMode == mode)
		{
			return;
		}
		currentInputMode = mode;
		// Switching clears steering and drifting so that no held input carries into the new mode.
		steering = 0f;
		drifting = false;
		if (mode == InputMode.INPUT_SCREEN)
		{
			ShowInputScreen();
		}
		else
		{
			ShowInputSensor();
		}
	}
	public void SwitchInputScreen()
	{
		SwitchInputMode(InputMode.INPUT_SCREEN, false);
	}
	public void SwitchInputSensor()
	{
		SwitchInputMode(InputMode.INPUT_SENSOR, false);
	}
	// 圈数和时间: "1  00:00.00"
	protected static string FormatSeconds(int lap, int hundredths)
	{
		// For example, lap 2 with 12345 hundredths gives 12345/6000 = 2 minutes, 12345/100 % 60 =
		// 3 seconds and 12345 % 100 = 45, so "2  02:03.45". Minutes do not wrap: 360000 gives
		// "60:00.00".
		return string.Format("{0}  {1:00}:{2:00}.{3:00}", lap, hundredths / 6000, hundredths / 100 % 60, hundredths % 100);
	}
	public InputMode GetInputMode()
	{
		return currentInputMode;
	}
	public void SwitchCameraView()
	{
		raceManager.SwitchCameraView();
	}

	#region UserControlInput: 主角车的操作(自动加速，按键转向和漂移)
	public bool Left
	{
		get { return steering < 0f; }
	}
	public bool Right
	{
		get { return steering > 0f; }
	}
	public bool Up
	{
		get { return true; }
	}
	public float Turn
	{
		get { return steering; }
	}
	public bool Brake
	{
		get { return false; }
	}
	public bool Drift
	{
		get { return drifting; }
	}
	#endregion
}
