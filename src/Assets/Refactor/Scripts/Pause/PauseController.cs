/*
 * Drives the in-race pause screen. Awake binds the four PauseView buttons, and Start pushes the
 * controller onto the view stack. Every button first calls UMengConstant.Resume, then hands
 * control to the race controller or leaves the race, and Back behaves like Continue.
 */
using UnityEngine;

public class PauseController : AbstractController
{
	private PauseView view;
	
	void Awake()
	{
		view = GetComponent<PauseView>();
		view.deleContinue = ControlContinue;
		view.deleTrySometherh = ControlRestart;
		view.deleSetting = ControlSetting;
		view.deleGiveUp = ControlGiveUp;
	}
	
	void Start()
	{
		PushView(this);
		UMengConstant.Pause();
	}
	
	public override void Update()
	{
		base.Update();
	}
	
	private void ControlContinue(GameObject go)
	{
		UMengConstant.Resume();
		RaceManager.instance.raceController.ContinueRace();
	}
	
	private void ControlRestart(GameObject go)
	{
		UMengConstant.Resume();
		UMengConstant.StartLevel(LevelInfoModel.GetSelected().gameRecordKey);
		RaceManager.instance.raceController.RestartRace();
	}
	
	private void ControlSetting(GameObject go)
	{
		UMengConstant.Resume();
		RaceManager.instance.raceController.ShowSettingWindow();
	}
	
	/// <summary>
	/// Leaving finishes the first guide and shows the common scene with argument 0; the extra check
	/// runs only for highway levels.
	/// </summary>
	private void ControlGiveUp(GameObject go)
	{
		UMengConstant.Resume();
		if (LevelInfoModel.GetSelected().isHighWay) {
			UMengConstant.CheckFirstQuitRaceGuide();
		}
		GuideConstant.FinishGuideOne();
		SceneConstant.ShowCommonScene(0);
	}
	
	public override void Back(GameObject go)
	{
		ControlContinue(null);
	}

    /// <summary>
    /// Unlike OptionController.Create, this neither positions nor pushes the view; Start pushes it.
    /// </summary>
    public static AbstractController Create()
	{
		GameObject viewObj = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewPause"));
		return viewObj.GetComponent<PauseController>();
	}
}
