using UnityEngine;

public class RaceUIBase : MonoBehaviour, RaceUI
{
	public virtual void Setup(RaceManager mgr) { }
	public virtual void Reset() { }
	public virtual void ContinueRace() { }
	public virtual void RestartRace() { }
	public virtual void ShowCountDown(int clock) { }
	public virtual void ShowSettingWindow() { }
	public virtual void HideSettingWindow() { }
	public virtual void ShowRacingWindow(bool showGo) { }
	public virtual void HideRacingWindow() { }
	public virtual void ShowPauseWindow() { }
	public virtual void HidePauseWindow() { }
	public virtual void ShowFinishedWindow() { }
	public virtual void HideFinishedWindow() { }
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
}
