using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Loader;
using UnityEngine;
using Xunit;

// The player's data: purse and stock, levels and chapters, tasks, guides (GameSettings and the level/task tables).
public class DataATests
{
	// A launch of the game: a fresh copy of the game's code, so every static (GameSettings.LoadData's once-only flag, the
	// level and task tables) starts as in a new process, while the engine stand-in, and with it PlayerPrefs, is shared.
	sealed class Launcher : AssemblyLoadContext
	{
		/// <summary>
		/// Both assemblies are read once from the default context, and their file locations are
		/// what every launch loads again.
		/// </summary>
		static readonly Assembly game = typeof(GameSettings).Assembly, tests = typeof(DataATests).Assembly;
		/// <summary>
		/// Passing true makes the context collectible, so the Unload in Launch can release it.
		/// </summary>
		public Launcher() : base(true) { }
		protected override Assembly Load(AssemblyName name)
		{
			if (name.Name == game.GetName().Name) return LoadFromAssemblyPath(game.Location);
			if (name.Name == tests.GetName().Name) return LoadFromAssemblyPath(tests.Location);
			return null;
		}
	}

	// Runs one of the static methods below (or of the owner's) in a new launch of the game.
	internal static void Launch(string run, Type owner = null)
	{
		owner = owner ?? typeof(DataATests);
		// Reset clears the shared scene and clock left by an earlier run before the new copy
		// starts, but leaves PlayerPrefs as it is.
		PlayerLoop.Reset();
		Launcher launcher = new Launcher();
		try
		{
			// The type is looked up by name in the new context's copy of the test assembly.
			// Calling the step through the type already loaded would run it against statics left
			// over from earlier runs.
			Type type = launcher.LoadFromAssemblyName(typeof(DataATests).Assembly.GetName()).GetType(owner.FullName);
			// The step must be a non-public static method without parameters. For any other,
			// GetMethod gives null and the Invoke throws a NullReferenceException.
			type.GetMethod(run, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
		}
		catch (TargetInvocationException e)
		{
			// Reflection wraps whatever the step throws. Rethrowing the inner exception with its
			// captured stack lets xUnit report the original failed Assert.
			ExceptionDispatchInfo.Capture(e.InnerException).Throw();
		}
		finally
		{
			// The context is unloaded on success and on failure alike.
			launcher.Unload();
		}
	}

	static void NewPlayer(params string[] runs)
	{
		// PlayerPrefs is emptied only before the first run. Each later run starts from what the
		// runs before it saved, as a restarted game would.
		PlayerPrefs.DeleteAll();
		foreach (string run in runs)
		{
			Launch(run);
		}
	}

	/// <summary>
	/// The order matches the arrays the tests compare against: coins, diamonds, gas, nitro, magnet,
	/// dash.
	/// </summary>
	static int[] Purse()
	{
		return new int[] { GameSettings.CountCoin, GameSettings.CountDiamond, GameSettings.CountGas,
			GameSettings.CountN2O, GameSettings.CountMagnet, GameSettings.CountDash };
	}

	// ---- 1. purse and stock ----

	[Fact]
	public void ThePurseAndStockAreKeptInPlayerPrefsFromOneRunToTheNext()
	{
		NewPlayer(nameof(SpendAndEarnOnTheFirstRun), nameof(FindTheSamePurseOnTheNextRun));
	}

	static void SpendAndEarnOnTheFirstRun()
	{
		GameSettings.LoadData();
		// coins, diamonds, gas, nitro, magnet, dash of a new player
		Assert.Equal(new int[] { 5000, 5, 0, 1, 1, 1 }, Purse());
		// Traced from a new player's purse: coins 5000 + 250 = 5250, diamonds 5 - 2 = 3, gas 0 + 3
		// = 3, nitro 1 - 1 = 0, magnet 1 + 2 = 3, dash 1 - 1 = 0. These are the figures the next
		// run must read back.
		GameSettings.AddCountCoin(250);
		Assert.True(GameSettings.SubCountDiamond(2));
		GameSettings.AddCountGas(3);
		Assert.True(GameSettings.UseN2O());
		GameSettings.AddCountMagnet(2);
		Assert.True(GameSettings.UseDash());
	}

	static void FindTheSamePurseOnTheNextRun()
	{
		GameSettings.LoadData();
		// This run starts with a new copy of GameSettings, so these figures can only come from
		// PlayerPrefs.
		Assert.Equal(new int[] { 5250, 3, 3, 0, 3, 0 }, Purse());
	}

	[Fact]
	public void SpendingMoreThanIsHeldIsRefusedAndUsingAnEmptyStockFails()
	{
		NewPlayer(nameof(SpendTooMuch));
	}

	static void SpendTooMuch()
	{
		GameSettings.LoadData();
		// 5001 is one coin more than a new player holds, so the refusal must leave all 5000.
		Assert.False(GameSettings.SubCountCoin(5001));
		Assert.True(GameSettings.UseMagnet());
		// The single magnet is gone after the first use, so the second use returns false and the
		// count stays 0 rather than -1.
		Assert.False(GameSettings.UseMagnet());
		Assert.Equal(new int[] { 5000, 5, 0, 1, 0, 1 }, Purse());
	}

	[Fact]
	public void TheGasRecoveryClockStartsOnlyWhenAFullTankIsUsed()
	{
		NewPlayer(nameof(UseGas));
	}

	static void UseGas()
	{
		GameSettings.LoadData();
		// Gas goes from 0 to 19, and using it leaves the recovery time at "0". Topping up to 20
		// and using again sets the time, so the clock starts when a use is made from 20, and 19
		// remain.
		GameSettings.AddCountGas(19);
		Assert.True(GameSettings.UseGas());
		Assert.Equal("0", GameSettings.ResetTimeGasRecover);
		GameSettings.AddCountGas(2);
		Assert.True(GameSettings.UseGas());
		Assert.NotEqual("0", GameSettings.ResetTimeGasRecover);
		Assert.Equal(19, GameSettings.CountGas);
	}

	// ---- 2. levels and chapters ----

	[Fact]
	public void TheFirstLevelIsOpenAPassOpensTheNextAndMedalsAndRecordsAreKept()
	{
		NewPlayer(nameof(PassTheFirstLevel), nameof(FindTheFirstLevelPassed));
	}

	static void PassTheFirstLevel()
	{
		GameSettings.LoadData();
		// The base level must be the first of its chapter and the level selected for a new player.
		LevelInfo first = LevelInfoModel.baseLevel;
		LevelInfo[] chapter = LevelInfoModel.GetChapterArray(first.chapterId);
		Assert.Same(chapter[0], first);
		Assert.Same(first, LevelInfoModel.GetSelected());
		Assert.False(first.isLocked);
		Assert.True(chapter[1].isLocked);
		// the chapter's special level is open from the start, the next chapter is not
		Assert.True(chapter[7].isSpecial);
		Assert.False(chapter[7].isLocked);
		Assert.True(LevelInfoModel.GetChapterArray(132)[0].isLocked);

		// Medal and record are saved before unlocking. UnlockNextLevel then opens only chapter[1]
		// and moves the selection to it.
		GameSettings.SetLevelMedal(first, 2);
		GameSettings.SetLevelRecord(first.id, 95.5f);
		LevelInfoModel.UnlockNextLevel();
		Assert.False(chapter[1].isLocked);
		Assert.True(chapter[2].isLocked);
		Assert.Same(chapter[1], LevelInfoModel.GetSelected());
	}

	static void FindTheFirstLevelPassed()
	{
		GameSettings.LoadData();
		// The medal count (2), record (95.5) and open second level must all come back from
		// PlayerPrefs in this new launch.
		LevelInfo[] chapter = LevelInfoModel.GetChapterArray(131);
		Assert.Equal(2, chapter[0].medalCount);
		Assert.Equal(2, GameSettings.CountMedal);
		Assert.Equal(95.5f, GameSettings.GetLevelRecord(chapter[0].id));
		Assert.False(chapter[1].isLocked);
		Assert.True(chapter[2].isLocked);
		Assert.Same(chapter[1], LevelInfoModel.GetSelected());
	}

	[Fact]
	public void AMedalIsOnlyEverRaisedAndOnlyCareerLevelsCountTowardsTheMedalTotal()
	{
		NewPlayer(nameof(WinMedals));
	}

	static void WinMedals()
	{
		GameSettings.LoadData();
		LevelInfo[] chapter = LevelInfoModel.GetChapterArray(131);
		Assert.True(GameSettings.GetLevelNew(chapter[0]));
		GameSettings.SetLevelMedal(chapter[0], 3);
		// The lower medal after 3 is ignored, and GetLevelNew is false once any medal is set.
		GameSettings.SetLevelMedal(chapter[0], 1);
		Assert.Equal(3, chapter[0].medalCount);
		Assert.False(GameSettings.GetLevelNew(chapter[0]));
		// The special level keeps its 2 medals, but CountMedal stays at the 3 of the career level.
		GameSettings.SetLevelMedal(chapter[7], 2);
		Assert.Equal(2, chapter[7].medalCount);
		Assert.Equal(3, GameSettings.CountMedal);
	}

	[Fact]
	public void PassingEveryCareerLevelOfAChapterOpensTheNextChapterWithItsSpecialLevels()
	{
		NewPlayer(nameof(PassTheFirstChapter), nameof(FindTheSecondChapterOpen));
	}

	static void PassTheFirstChapter()
	{
		GameSettings.LoadData();
		// Every career level except id 9 gets a medal, so unlocking must still leave chapter 132
		// shut. The single medal on level 9 then opens it.
		foreach (LevelInfo levelInfo in LevelInfoModel.GetChapterArray(131))
		{
			if (levelInfo.isCareer && levelInfo.id != 9)
			{
				GameSettings.SetLevelMedal(levelInfo, 1);
			}
		}
		LevelInfoModel.UnlockNextLevel();
		Assert.True(LevelInfoModel.GetChapterArray(132)[0].isLocked);

		GameSettings.SetLevelMedal(LevelInfoModel.GetLevelInfoById(9), 1);
		LevelInfoModel.UnlockNextLevel();
		ChapterInfo second = LevelInfoModel.GetChapterInfoById(132);
		Assert.False(second.isLocked);
		Assert.Equal("132", GameSettings.LevelMapChapterNew);
		// Only the new chapter's first level, id 10, opens; id 11 waits for 10 to be passed.
		Assert.False(LevelInfoModel.GetLevelInfoById(10).isLocked);
		Assert.True(LevelInfoModel.GetLevelInfoById(11).isLocked);
	}

	static void FindTheSecondChapterOpen()
	{
		GameSettings.LoadData();
		Assert.False(LevelInfoModel.GetChapterInfoById(132).isLocked);
		Assert.True(LevelInfoModel.GetChapterInfoById(133).isLocked);
		foreach (LevelInfo levelInfo in LevelInfoModel.GetChapterArray(132))
		{
			// In chapter 132 a level is locked exactly when it is neither id 10 nor special.
			Assert.Equal(levelInfo.id != 10 && !levelInfo.isSpecial, levelInfo.isLocked);
		}
	}

	[Fact]
	public void ATestDriveRunsADailyTestLevelWithTheTestCar()
	{
		NewPlayer(nameof(TestDrive));
	}

	static void TestDrive()
	{
		GameSettings.LoadData();
		// A test chance is granted first so PlayLevelTest has one to spend.
		GameSettings.RecoverTestChance();
		Assert.True(LevelInfoModel.PlayLevelTest());
		LevelInfo level = LevelInfoModel.GetSelected();
		Assert.True(level.isTest);
		Assert.True(level.testable);
		// The car of a test level is the one named by IndexTestCard, and selecting the level also
		// selects that car.
		Assert.Equal(GameSettings.IndexTestCard, level.playerCar);
		Assert.Same(level.playerCarInfo, CarInfoModel.GetSelected());
	}

	[Fact]
	public void EveryAwardFindsItsTreasuresAndEachTreasureOpensWithCertainty()
	{
		foreach (AwardInfo award in AwardInfoData.awardInfoList)
		{
			foreach (TreasureInfo[] treasures in new TreasureInfo[][] { award.TreasureStage1, award.TreasureStage2 })
			{
				// stageProb values are percentages, so each stage's must add up to exactly 100.
				Assert.NotEmpty(treasures);
				int sum = 0;
				foreach (TreasureInfo treasure in treasures)
				{
					sum += treasure.stageProb;
				}
				Assert.Equal(100, sum);
			}
			Assert.NotNull(award.Stage1Award);
		}
		// Level 0 refers to the first award of the table itself, not to a copy.
		Assert.Same(AwardInfoData.awardInfoList[0], LevelInfoModel.GetLevelInfoById(0).award);
	}

	// ---- 3. tasks ----

	[Fact]
	public void TasksAreCompletedCountedWhileWaitingAndCollected()
	{
		NewPlayer(nameof(CompleteAndCollectTasks), nameof(FindTheTasksAsLeft));
	}

	static void CompleteAndCollectTasks()
	{
		GameSettings.LoadData();
		Assert.Equal(0, TaskInfoModel.GetCountWaitToGet());
		// Each call completes one task, leaving two waiting. Task 7 is the level-pass task, so
		// task 4 is the one completed by the 620-coin race.
		TaskInfoModel.CompleteTask("overall", "equal", "level_pass", 1);
		TaskInfoModel.CompleteTask("inning", "more", "coin_amount", 620);
		Assert.Equal(2, TaskInfoModel.GetCountWaitToGet());

		// collecting, as the task list does it: the task is marked got and its reward handed over
		TaskInfo task = TaskInfoModel.GetTaskInfoById(4);
		Assert.True(task.IsAccomplished);
		// GotTask only marks the task collected, and GetItem hands over its reward. The coins go
		// from 5000 to 6000, so task 4 pays 1000.
		GameSettings.GotTask(task);
		BuyInfoModel.GetItem(task.Type, task.Value);
		Assert.Equal(6000, GameSettings.CountCoin);
		Assert.Equal(1, TaskInfoModel.GetCountWaitToGet());
	}

	static void FindTheTasksAsLeft()
	{
		GameSettings.LoadData();
		Assert.Equal(1, TaskInfoModel.GetCountWaitToGet());
		// Task 4 is saved as collected. Task 7 is still completed but not got, which is the one
		// left waiting.
		Assert.True(TaskInfoModel.GetTaskInfoById(4).CompletedFlag);
		Assert.True(TaskInfoModel.GetTaskInfoById(7).completed);
		Assert.False(TaskInfoModel.GetTaskInfoById(7).got);
	}

	[Fact]
	public void ATaskCompletesOnlyOnItsScopeAndConditionAndALevelTaskOnlyOnAPass()
	{
		NewPlayer(nameof(TryTasks));
	}

	static void TryTasks()
	{
		GameSettings.LoadData();
		TaskInfoModel.CompleteTask("overall", "more", "coin_amount", 5000);   // coin task is for one race
		TaskInfoModel.CompleteTask("inning", "more", "coin_amount", 499);     // at least 500
		TaskInfoModel.CompleteTask("inning", "equal", "medal_amount", 2);     // exactly 3
		Assert.Equal(0, TaskInfoModel.GetCountWaitToGet());
		TaskInfoModel.CompleteTask("inning", "equal", "medal_amount", 3);
		Assert.True(TaskInfoModel.GetTaskInfoById(1).completed);

		LevelInfo first = LevelInfoModel.GetLevelInfoById(1);
		// Level 1 has no medal yet, so it is not passed and its level task is refused. After one
		// medal the same call completes task 7.
		TaskInfoModel.CompleteTask4Level(first, "overall", "equal", "level_pass", 1);
		Assert.False(TaskInfoModel.GetTaskInfoById(7).completed);
		GameSettings.SetLevelMedal(first, 1);
		TaskInfoModel.CompleteTask4Level(first, "overall", "equal", "level_pass", 1);
		Assert.True(TaskInfoModel.GetTaskInfoById(7).completed);
	}

	[Fact]
	public void AWonRaceCompletesItsLevelPassAndMedalTasksAndALossOnThePassedLevelItsRacesTasks()
	{
		NewPlayer(nameof(WinTheFirstLevel));
	}

	// level 1 won in first place (three medals, 24 in all) with 25 cars crashed, saved as the result screen saves it; then lost
	static void WinTheFirstLevel()
	{
		GameSettings.LoadData();
		// The player has 21 medals before the race, so the three of a first place bring the total
		// to 24 for task 16.
		GameSettings.CountMedal = 21;
		SceneParts.Race().crashCount = 25;
		new ResultInfo(LevelInfoModel.GetLevelInfoById(1), 1, true, 0).Save();
		Assert.True(TaskInfoModel.GetTaskInfoById(7).completed);	// level_pass 1
		Assert.False(TaskInfoModel.GetTaskInfoById(8).completed);	// level_pass 2
		Assert.True(TaskInfoModel.GetTaskInfoById(1).completed);	// medal_amount 3 in the race
		Assert.True(TaskInfoModel.GetTaskInfoById(16).completed);	// medal_amount 24 in all
		Assert.True(TaskInfoModel.GetTaskInfoById(3).completed);	// impact_amount 25 in the race
		Assert.False(TaskInfoModel.GetTaskInfoById(2).completed);	// n2o_distance 1500 in the race
		Assert.False(TaskInfoModel.GetTaskInfoById(5).completed);	// life_save: only a survival race's lives count
		// a lost race on the level, now passed, still counts its race's tasks
		SceneParts.Race().crnitropoints = 1600f;
		new ResultInfo(LevelInfoModel.GetLevelInfoById(1), 4, false, 0).Save();
		Assert.True(TaskInfoModel.GetTaskInfoById(2).completed);
	}

	// ---- guides ----

	[Fact]
	public void SkippingTheSimpleGuideEndsAllItsStepsAndCompletesTheGuideTask()
	{
		NewPlayer(nameof(SkipTheSimpleGuide));
	}

	static void SkipTheSimpleGuide()
	{
		GameSettings.LoadData();
		// Finishing the level guide ends that step only, and the car and main guides still show.
		GuideConstant.FinishGuideSimpleLevel();
		Assert.False(GuideConstant.NeedShowGuideSimpleLevel());
		Assert.True(GuideConstant.NeedShowGuideSimpleCar());
		Assert.True(GuideConstant.NeedShowGuideSimpleMain());

		// FinishGuideSimple ends every remaining step, car equipment included, and completes task
		// 0.
		GuideConstant.FinishGuideSimple();
		Assert.False(GuideConstant.NeedShowGuideSimpleCar());
		Assert.False(GuideConstant.NeedShowGuideSimpleCarEquip());
		Assert.False(GuideConstant.NeedShowGuideSimpleMain());
		Assert.True(TaskInfoModel.GetTaskInfoById(0).completed);
	}

	// ---- real-money purchases ----

	// A player on China Mobile's pay route (14), in a scene holding the ObjPay prefab's pay listener, buys a diamond pack.
	static void BuyDiamondsOnTheChinaMobileRoute(bool expectPaid)
	{
		GameSettings.LoadData();
		Payment.m_curPayRouteID = 14;
		GameObject objPay = new GameObject("ObjPay");
		objPay.tag = "ObjPay";
		objPay.AddComponent<PayListener>();
		// The recorded plugin calls are cleared so the exact list compared below holds only this
		// purchase's events.
		AndroidJavaObject.calls.Clear();
		string granted = null;
		bool failed = false;

		BuyInfoModel.Buy(BuyInfoData.ITEM_DIAMONDPACK_2, "diamonds", null, s => granted = s, go => failed = true);

		// Exactly one callback fires. Diamonds go from 5 to 80 only when paid, and IsCharged moves
		// from -1 to 1 only then.
		Assert.Equal(expectPaid, granted != null);
		Assert.Equal(!expectPaid, failed);
		Assert.Equal(expectPaid ? 5 + 75 : 5, GameSettings.CountDiamond);
		Assert.Equal(expectPaid ? 1 : -1, GameSettings.IsCharged);
		// the second real-money goods of the table is pay point 02, on the China Mobile plugin
		Assert.Equal(new string[] { "currentActivity.onEvent(Pay, Goods_02_Start_PayAnd_CM)",
			expectPaid ? "currentActivity.onEvent(Pay, Goods_02_OK_PayAnd_CM)" : "currentActivity.onEvent(Pay, Goods_02_Failed10_PayAnd_CM)" },
			AndroidJavaObject.calls);
	}

	[Fact]
	public void DiamondsBillingLeavesUnpaidAreNotGrantedAndTheFailureReachesTheScreen()
	{
		NewPlayer(nameof(BuyDiamondsUnpaid));
	}

	static void BuyDiamondsUnpaid()
	{
		BuyDiamondsOnTheChinaMobileRoute(false);
	}

	[Fact]
	public void DiamondsBillingAnswersPaidAreGrantedAndKeptForTheNextRun()
	{
		// The paid answer is switched on for this test only and off again in finally, so a failing
		// run still leaves later tests on the unpaid answer.
		CmBillingAndroid.Instance.paidForTest = true;
		try
		{
			NewPlayer(nameof(BuyDiamondsPaid), nameof(FindTheBoughtDiamonds));
		}
		finally
		{
			CmBillingAndroid.Instance.paidForTest = false;
		}
	}

	static void BuyDiamondsPaid()
	{
		BuyDiamondsOnTheChinaMobileRoute(true);
	}

	static void FindTheBoughtDiamonds()
	{
		GameSettings.LoadData();
		// Read in a new launch, so the 80 diamonds and IsCharged of 1 can only come from
		// PlayerPrefs.
		Assert.Equal(5 + 75, GameSettings.CountDiamond);
		Assert.Equal(1, GameSettings.IsCharged);	// a paying player: the first-pay gift is no longer offered
	}
}
