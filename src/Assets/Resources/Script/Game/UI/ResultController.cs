/*
 * Drives the race-result screen. On Start it pushes itself as the current view and builds the
 * result from the race manager's registered cars. ShowResult lists every car, makes a ResultInfo
 * from the selected level and the player's score, and picks the win or lose display, using the
 * guide versions during the new-player guide, before saving. The view's buttons are bound in
 * Awake, and Back sends a win to the award screen and a loss to level selection.
 */
using UnityEngine;

// 游戏结束
public class ResultController : AbstractController
{
	private ResultView view;
	private ResultInfo resultInfo;

	void Awake()
	{
		view = GetComponent<ResultView>();
		// The menu-exit listener opens the super gift, continue takes the award, next upgrades the
		// car, restart selects a level and share restarts the race.
		view._btnMenuExitListener = new UIEventListener.VoidDelegate(ShowSuperGift);
		view._btnContinueRobberyListener = new UIEventListener.VoidDelegate(GetAward);
		view._btnNextListener = new UIEventListener.VoidDelegate(UpgradeCar);
		view._btnRestartListener = new UIEventListener.VoidDelegate(SelectLevel);
		view._btnShareListener = new UIEventListener.VoidDelegate(RestartRace);
	}

	void Start()
	{
		PushView(this);
		// A finishedStatus of 0 counts as the player having arrived.
		ShowResult(RaceManager.instance.allRegisters, RaceManager.instance.finishedStatus == 0);
	}

	// 显示比赛结果，并保存奖励
	public void ShowResult(RaceRegister[] registers, bool isArrived)
	{
		LevelInfo level = LevelInfoModel.GetSelected();
		RaceRegister me = null;
		for (int i = 0; i < registers.Length; i++)
		{
			RaceRegister person = registers[i];
			// If more than one register is flagged isme, the last one found is kept as the player.
			bool isMe = person._config.isme;
			if (isMe)
			{
				me = person;
			}
			// The player's row uses isArrived, while the other cars use their own finished flag,
			// written as 1 or 0; i keeps the order of the registers.
			view.AddPlayerResult(person, (isMe ? isArrived : person.finished) ? 1 : 0, i);
		}
		resultInfo = new ResultInfo(level, GetScore(level, me), isArrived, me.coinCount);

		view.UpdateResult(resultInfo.isWin, resultInfo.scoreString, level.GetConditionPassShow());
		if (resultInfo.isWin)
		{
			view.UpdateRecord(resultInfo.isNewRecord);
			// One win sound is scheduled per medal, 0.5 s apart; for example, 3 medals give times
			// of 0.5, 1.0 and 1.5.
			float[] times = new float[resultInfo.medal];
			for (int i = 0; i < times.Length; i++)
			{
				times[i] = 0.5f * (i + 1);
			}
			view.PlaySoundWin(times);
			if (GuideConstant.NeedShowGuideOne())
			{
				view.ShowGuideResultWin();
			}
			else
			{
				view.EnableAllButton();
			}
			UMengConstant.FinishLevel(level.gameRecordKey);
		}
		else
		{
			if (GuideConstant.NeedShowGuideOne())
			{
				view.ShowGuideResultLose();
			}
			else
			{
				view.ShowViewAfterLose(level);
			}
			UMengConstant.FailLevel(level.gameRecordKey);
		}
		// Save runs after both wins and losses; ResultInfo decides what a loss writes.
		resultInfo.Save();
	}

	// 按比赛模式取成绩：名次、时间、撞毁、金币、生命、漂移
	public static int GetScore(LevelInfo level, RaceRegister me)
	{
		// Position is 0-based, so a first place scores 1. Time is rounded up, so 61.2 s scores 62.
		// Mode 5 and any other unknown mode use the drift points, cut to an integer.
		switch (level.mode)
		{
		case 0:
			return me.position + 1;
		case 1:
			return Mathf.CeilToInt(me.totalTime);
		case 2:
			return me.crashCount;
		case 3:
			return me.coinCount;
		case 4:
			return me.lives;
		default:
			return (int)me.crmypoints;
		}
	}

	// 超值大礼包
	private void ShowSuperGift(GameObject go)
	{
		view.Show4Gift();
		GiftController.Create(null, this, GiftInfoModel.GetSuperGiftInfo(), 0,
		                      new UIEventListener.VoidDelegate(view.Hide4Gift), new UIEventListener.VoidDelegate(view.Hide4Gift));
	}

	// 领取奖励，奖励界面建好后再解锁下一关（解锁会把选中关卡移到下一关，引导关卡不在关卡列表里）
	private void GetAward(GameObject go)
	{
		ResultAfterWinController.Create(resultInfo);
		if (!resultInfo.levelInfo.isGuide)
		{
			LevelInfoModel.UnlockNextLevel();
		}
		// Remove runs only after the award controller exists and the next level has been unlocked.
		Remove();
	}

	// 车升级
	private void UpgradeCar(GameObject go)
	{
		// The entry path is set before the common scene loads; ShowCommonScene then clears the
		// back stack and opens the drive screen.
		CarView.entryPath = (int)CarView.EntryEnum.resultFail;
		SceneConstant.ShowCommonScene((int)SceneConstant.SceneIndex.DRIVE);
	}

	// 关卡
	private void SelectLevel(GameObject go)
	{
		SceneConstant.ShowCommonScene((int)SceneConstant.SceneIndex.LEVEL);
	}

	// 再次挑战
	private void RestartRace(GameObject go)
	{
		// The result screen is removed before the race restarts.
		Remove();
		RaceManager.instance.flyPanel.RestartRace();
	}

	public override void Back(GameObject go)
	{
		// The null check covers a Back press that comes before ShowResult has built the result.
		if (null != resultInfo && resultInfo.isWin)
		{
			GetAward(go);
		}
		else
		{
			SelectLevel(go);
		}
	}

	public static AbstractController Create()
	{
		// The prefab is loaded by its path, and the object must carry a ResultController, since
		// GetComponent is read from it directly.
		GameObject go = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewResult"));
		return go.GetComponent<ResultController>();
	}
}
