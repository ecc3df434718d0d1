/*
 * Tests for the race result logic, the result screens and the guides. Each view or guide is built
 * by hand from GameObjects, with its child widgets wired into public fields, and then driven by
 * calling its delegates and listeners directly. Clean resets the static settings and scene state,
 * which every test shares, so each test begins by calling it. The guide tests simulate taps
 * through the mask's click listener and advance frames with PlayerLoop.RunUntil until the
 * assistant has finished typing.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

// The result screens (what a race awards, where each button leads) and the guides (how their steps hand on).
public class ScreensCTests
{
	/// <summary>
	/// All three guide flags are set to 1, so every guide counts as finished unless a test calls
	/// GuideOneDue. The coin, dash, diamond and N2O counters start at 0, so later asserts can
	/// compare totals against a known base.
	/// </summary>
	static void Clean()
	{
		PlayerLoop.Reset();
		PlayerPrefs.DeleteAll();
		GameSettings.AssistantLevel = 1;
		GameSettings.CountCoin = 0;
		GameSettings.CountDash = 0;
		GameSettings.CountDiamond = 0;
		GameSettings.CountN2O = 0;
		GameSettings.GuideFinishedOne = 1;
		GameSettings.GuideFinishedTwo = 1;
		GameSettings.GuideFinishedThree = 1;
		SceneConstant.sceneIndex = 0;
		CarView.entryPath = 0;
	}

	static void GuideOneDue()
	{
		// With all three flags at -1, the first guide counts as due. This is what makes the purple
		// treasure free and lets ResultRewardGuide run.
		GameSettings.GuideFinishedOne = -1;
		GameSettings.GuideFinishedTwo = -1;
		GameSettings.GuideFinishedThree = -1;
	}

	/// <summary>
	/// The level model is built lazily, only when its chapter list is still empty, and is then
	/// reused by later calls.
	/// </summary>
	static LevelInfo Level(int id)
	{
		if (LevelInfoModel.listChapterId.Count == 0)
		{
			LevelInfoModel.Initalize();
		}
		LevelInfo level = LevelInfoModel.GetLevelInfoById(id);
		// medalCount is reset on every fetch, so each test sees the level with no medals earned.
		level.medalCount = 0;
		return level;
	}

	/// <summary>
	/// Creates a named child under parent and returns the component of type T that is added to it.
	/// </summary>
	static T Child<T>(GameObject parent, string name) where T : Component
	{
		var go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go.AddComponent<T>();
	}

	/// <summary>
	/// The label sits on its own child and is assigned to the button's label field.
	/// </summary>
	static LabelButtonWidget Button(GameObject parent, string name)
	{
		LabelButtonWidget button = Child<LabelButtonWidget>(parent, name);
		button.label = Child<UILabel>(button.gameObject, "Label");
		return button;
	}

	static ItemResultAwardTreasureWidget Treasure(GameObject parent, string name)
	{
		ItemResultAwardTreasureWidget treasure = Child<ItemResultAwardTreasureWidget>(parent, name);
		treasure.labelTip = Child<UILabel>(treasure.gameObject, "LabelTip");
		treasure.imgGet = Child<UISprite>(treasure.gameObject, "ImgGet").gameObject;
		treasure.labelItemGet = Child<UILabel>(treasure.gameObject, "LabelItemGet");
		return treasure;
	}

	// The prefab ViewResultAfterWin: the view on the scene's UIRoot.
	static ResultAfterWinView MakeAfterWinView()
	{
		// The object is kept inactive while its fields are filled in. Unity defers Awake and
		// OnEnable on inactive objects, so the view starts up only at SetActive(true), once every
		// widget is wired.
		var go = new GameObject("ViewResultAfterWin");
		go.tag = "UIRoot";
		go.SetActive(false);
		ResultAfterWinView view = go.AddComponent<ResultAfterWinView>();
		view.textureTitleBg = Child<UITexture>(go, "TitleBg");
		view.labelMedalTitle = Child<UILabel>(go, "MedalTitle");
		view.labelMedal = Child<UILabel>(go, "Medal");
		view.labelCoinTitle = Child<UILabel>(go, "CoinTitle");
		view.labelCoin = Child<UILabel>(go, "Coin");
		view.labelPassAward = Child<UILabel>(go, "PassAward");
		view.labelBreakRecord = Child<UILabel>(go, "BreakRecord");
		view.labelPickup = Child<UILabel>(go, "Pickup");
		view.labelAddition = Child<UILabel>(go, "Addition");
		// There are three ordinary treasure slots, one per possible medal. Tests with two medals
		// use the third slot to check the locked state.
		view.treasureWidgets = new ItemResultAwardTreasureWidget[] { Treasure(go, "Treasure1"), Treasure(go, "Treasure2"), Treasure(go, "Treasure3") };
		view.mItemImportant = Treasure(go, "TreasureImportant");
		view.mHeroSkillEventButton = Button(go, "BtnMain");
		view.buttonContinue = Button(go, "BtnContinue");
		go.SetActive(true);
		return view;
	}

	// The prefab ViewGuide with the guide the game adds to it; the assistant's chat box is made here too.
	static T MakeGuide<T>(out ItemAssistantWidget chat) where T : AbstractGuide
	{
		var go = new GameObject("ViewGuide");
		go.tag = "ViewGuide";
		// A base AbstractGuide gets the mask, tip and skip button, and Init(0) runs on it before
		// the concrete guide is added to the same object.
		AbstractGuide root = go.AddComponent<AbstractGuide>();
		root.mask = Child<UITexture>(go, "Mask");
		root.labelTip = Child<UILabel>(go, "LabelTip");
		root.btnSkip = Button(go, "BtnSkip");
		root.Init(0);
		T guide = go.AddComponent<T>();
		chat = Child<ItemAssistantWidget>(go, "ItemAssistant");
		chat.sp_bg = Child<UISprite>(chat.gameObject, "Bg");
		chat.photoObject = Child<UISprite>(chat.gameObject, "Photo").gameObject;
		chat.sp_jiantou = Child<UISprite>(chat.gameObject, "Arrow");
		chat.label_chat = Child<UILabel>(chat.gameObject, "Chat");
		// itemAssistantWidget is not public, so it is set through reflection on the AbstractGuide
		// field, which the concrete guide T inherits.
		typeof(AbstractGuide).GetField("itemAssistantWidget", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(guide, chat);
		return guide;
	}

	static void Tap(AbstractGuide guide)
	{
		// Invokes the mask's click delegate directly as if the mask were tapped. This throws if
		// the guide has not registered onClick.
		UIEventListener.Get(guide.mask.gameObject).onClick(guide.mask.gameObject);
	}

	// A tap while the assistant types shows the whole line; when it is read, the tip asks for the tap that goes on.
	static void ReadChat(AbstractGuide guide, ItemAssistantWidget chat, string line)
	{
		Tap(guide);
		Assert.Equal(line, chat.label_chat.text);
		// RunUntil reports whether the condition became true within the limit of 30 that it is
		// given.
		Assert.True(PlayerLoop.RunUntil(() => guide.labelTip.gameObject.activeSelf, 30));
		Tap(guide);
	}

	[Fact]
	public void MedalsCountTheConditionsMetFromTheHardestCopperForThreeToThePassingGoldForOne()
	{
		Clean();
		// rank: 1st / 2nd / 3rd
		Assert.Equal(3, ResultInfo.GetMedal(Level(1), 1));
		Assert.Equal(1, ResultInfo.GetMedal(Level(1), 3));
		Assert.Equal(0, ResultInfo.GetMedal(Level(1), 4));
		// time: within 74 / 81 / 87 s
		Assert.Equal(2, ResultInfo.GetMedal(Level(2), 80));
		Assert.Equal(0, ResultInfo.GetMedal(Level(2), 88));
		// cars crashed: 17 / 14 / 10, more is better
		Assert.Equal(3, ResultInfo.GetMedal(Level(3), 17));
		Assert.Equal(2, ResultInfo.GetMedal(Level(3), 16));
		Assert.Equal(0, ResultInfo.GetMedal(Level(3), 9));
	}

	[Fact]
	public void TheScoreIsTheRegisterValueTheLevelsModeRacesFor()
	{
		Clean();
		// The RaceRegister is created without running any constructor, so only the fields assigned
		// below carry values.
		var me = (RaceRegister)RuntimeHelpers.GetUninitializedObject(typeof(RaceRegister));
		me.position = 1;
		me.totalTime = 80.2f;
		me.crashCount = 12;
		me.coinCount = 300;
		me.lives = 2;
		me.crmypoints = 1500.7f;
		Assert.Equal(2, ResultController.GetScore(Level(1), me));
		// The time of 80.2 comes back as 81, while the 1500.7 points at 158 come back as 1500. The
		// level id decides which register field is scored.
		Assert.Equal(81, ResultController.GetScore(Level(2), me));
		Assert.Equal(12, ResultController.GetScore(Level(3), me));
		Assert.Equal(300, ResultController.GetScore(Level(4), me));
		Assert.Equal(2, ResultController.GetScore(Level(7), me));
		Assert.Equal(1500, ResultController.GetScore(Level(10), me));
	}

	[Fact]
	public void AWinPaysPassRecordAndPickedCoinsGivesATreasurePerMedalAndKeepsTheBestMedalAndRecord()
	{
		Clean();
		SceneParts.Race();
		LevelInfo level = Level(2);		// award 2: 500 coins for three medals, 250 for a record, dash treasures
		ResultInfo first = new ResultInfo(level, 80, true, 30);
		Assert.True(first.isWin);
		Assert.Equal(2, first.medal);
		Assert.True(first.isNewRecord);
		// The pass coins follow the medal count: two medals pay 350 here, while one medal pays 250
		// (see the second race below).
		Assert.Equal(350, first.passCoin);
		Assert.Equal(250, first.recordCoin);
		Assert.Equal(30, first.pickupCoin);
		// The addition is the pass coins times the current assistant's multiplier, truncated to an
		// int.
		Assert.Equal((int)(350 * AssistantInfoModel.current.times), first.additionCoin);
		Assert.Equal(2, first.treasures.Length);
		Assert.Equal("dash", first.treasures[0].itemName);
		// CountCoin starts at 0 after Clean, so after saving it must equal exactly this race's
		// totalCoin.
		first.Save();
		Assert.Equal(first.totalCoin, GameSettings.CountCoin);
		Assert.Equal(2, GameSettings.GetLevelMedal(level.levelId));
		Assert.Equal(80f, GameSettings.GetLevelRecord(level.levelId));

		// slower, one medal: no record and no record coins, the two medals stay
		ResultInfo second = new ResultInfo(level, 86, true, 0);
		// 86 s is within only the 87 s limit, so one medal is earned. No record is set because 80
		// s is still the best time.
		Assert.Equal(1, second.medal);
		Assert.False(second.isFirstPass);
		Assert.False(second.isNewRecord);
		Assert.Equal(250, second.passCoin);
		Assert.Equal(0, second.recordCoin);
		second.Save();
		Assert.Equal(first.totalCoin + second.totalCoin, GameSettings.CountCoin);
		// Save keeps the best medal count and the best time rather than the latest ones.
		Assert.Equal(2, GameSettings.GetLevelMedal(level.levelId));
		Assert.Equal(80f, GameSettings.GetLevelRecord(level.levelId));
	}

	[Fact]
	public void AnUnfinishedRaceOrAMissedPassConditionIsALossThatPaysNothing()
	{
		Clean();
		SceneParts.Race();
		LevelInfo level = Level(2);
		// The race did not arrive at the finish, so it is a loss even though 60 s would beat every
		// time limit.
		ResultInfo notArrived = new ResultInfo(level, 60, false, 40);
		Assert.False(notArrived.isWin);
		Assert.Equal(0, notArrived.medal);
		Assert.Equal(0, notArrived.totalCoin);
		Assert.Empty(notArrived.treasures);

		// 90 s is over the loosest 87 s limit, so the pass condition is missed.
		ResultInfo tooSlow = new ResultInfo(level, 90, true, 40);
		Assert.False(tooSlow.isWin);
		Assert.False(tooSlow.isNewRecord);
		tooSlow.Save();
		Assert.Equal(0, GameSettings.CountCoin);
		Assert.Equal(0, GameSettings.GetLevelMedal(level.levelId));
		// -1 is what GetLevelRecord returns here for a level with no stored time, so a lost race
		// writes no record.
		Assert.Equal(-1f, GameSettings.GetLevelRecord(level.levelId));
		// The play count is still raised by one for the loss.
		Assert.Equal(1, GameSettings.GetLevelPlayCount(level.levelId));
	}

	[Fact]
	public void ThePurpleTreasureIsPricedByChapterAndFreeWhileTheFirstGuideRuns()
	{
		Clean();
		// Level 2 is priced at the first chapter's cost and level 13 at the second chapter's.
		Assert.Equal(BuyInfoData.OPEN_TREASURE_L1, new ResultInfo(Level(2), 80, true, 0).importantBuyId);
		Assert.Equal(BuyInfoData.OPEN_TREASURE_L2, new ResultInfo(Level(13), 100, true, 0).importantBuyId);
		GuideOneDue();
		ResultInfo guided = new ResultInfo(Level(2), 80, true, 0);
		Assert.True(guided.isImportantFree);
		Assert.Equal(BuyInfoData.OPEN_TREASURE_FREE, guided.importantBuyId);
	}

	[Fact]
	public void EachMedalOpensOneTreasureOnceAndTheFreePurpleTreasureOpensWithoutBuying()
	{
		Clean();
		GuideOneDue();
		ResultInfo result = new ResultInfo(Level(2), 80, true, 0);
		ResultAfterWinView view = MakeAfterWinView();
		int opened = 0;
		// mActionDelegate counts how many times the view reports a treasure as opened. The purple
		// treasure's buy delegate must not fire while that treasure is free.
		view.mActionDelegate = () => opened++;
		bool bought = false;
		view.ButtonTreasureImportantDelegate = go => bought = true;
		view.Init(result);
		Assert.Equal(result.totalCoin.ToString(), view.labelCoin.text);
		// Two medals activate two treasure widgets.
		Assert.Equal(2, view.mItemResultAwardTreasureWidgets.Count);
		// The third, unearned slot gets no handler. Its tip formats string 291 with 3, the medal
		// count it needs.
		Assert.Null(view.treasureWidgets[2].mActionDelegate);
		Assert.Equal(string.Format(i18n.GetString(291), 3), view.treasureWidgets[2].labelTip.text);

		ItemResultAwardTreasureWidget first = view.treasureWidgets[0];
		// Opening the first treasure grants its dash item, shows the "got" image and reports one
		// opening to the view.
		first.mActionDelegate(first.gameObject);
		Assert.Equal(1, opened);
		Assert.Equal(1, GameSettings.CountDash);
		Assert.True(first.imgGet.activeSelf);
		Assert.False(view.IsTreasureAllOpened());
		// A null sender is accepted as well. With both earned treasures open, IsTreasureAllOpened
		// turns true.
		view.mItemResultAwardTreasureWidgets[1].mActionDelegate(null);
		Assert.True(view.IsTreasureAllOpened());
		Assert.Equal(2, opened);

		int before = GameSettings.CountDiamond + GameSettings.CountCoin + GameSettings.CountN2O;
		// The free purple treasure adds diamonds, coins or N2O without calling the buy delegate,
		// and it is not counted by mActionDelegate.
		view.mItemImportant.mActionDelegate(null);
		Assert.False(bought);
		Assert.True(GameSettings.CountDiamond + GameSettings.CountCoin + GameSettings.CountN2O > before);
		Assert.Equal(2, opened);
	}

	[Fact]
	public void TheResultScreenHandsEveryButtonAHandlerThatLeadsWhereItsLabelSays()
	{
		Clean();
		// The buttons are named after other screens than the fields they fill, so the test checks
		// each listener by the field it was wired to.
		var go = new GameObject("ViewResult");
		go.SetActive(false);
		ResultView view = go.AddComponent<ResultView>();
		view._uiPanelScrollList = Child<UIPanel>(go, "ScrollList");
		view._btnMainMenu = Button(go, "BtnSuperGift");
		view._btnContinueRobbery = Button(go, "BtnGetAward");
		view._btnNextLevel = Button(go, "BtnUpgrade");
		view._btnRestart = Button(go, "BtnLevel");
		view._btnShare = Button(go, "BtnRetry");
		view._audioMusic = go.AddComponent<AudioSource>();
		// ResultController is added while the object is inactive, so its start-up wiring runs at
		// SetActive(true), after every button field is set.
		ResultController controller = go.AddComponent<ResultController>();
		go.SetActive(true);

		Assert.NotNull(view._btnMenuExitListener);
		Assert.NotNull(view._btnContinueRobberyListener);
		Assert.NotNull(view._btnShareListener);
		Assert.Same(view._btnShare, view.ToBattleCoreBtn);
		Assert.Same(view._btnContinueRobbery, view.mContinueButton);

		// Restart loads the common scene with the level list as its target index.
		view._btnRestartListener(null);
		Assert.Equal(SceneConstant.COMMON_SCENE, Application.loadedLevelName);
		Assert.Equal((int)SceneConstant.SceneIndex.LEVEL, SceneConstant.sceneIndex);
		view._btnNextListener(null);
		Assert.Equal((int)SceneConstant.SceneIndex.DRIVE, SceneConstant.sceneIndex);
		// Next goes to the drive screen and records resultFail as the car view's entry path.
		Assert.Equal((int)CarView.EntryEnum.resultFail, CarView.entryPath);
		// back from a lost race: to the levels
		controller.Back(null);
		Assert.Equal((int)SceneConstant.SceneIndex.LEVEL, SceneConstant.sceneIndex);
	}

	[Fact]
	public void TheAfterLoseTipHidesTheWaysToWinUntilItIsReadAndTappedAndCannotBeSkipped()
	{
		Clean();
		var viewGo = new GameObject("ViewResultAfterLose");
		viewGo.SetActive(false);
		AfterLoseView view = viewGo.AddComponent<AfterLoseView>();
		var consume = new GameObject("Consume");
		consume.transform.parent = viewGo.transform;
		view.Item01 = Child<ItemAfterLoseWidget>(consume, "Item01");

		ResultAfterLoseGuide guide = MakeGuide<ResultAfterLoseGuide>(out ItemAssistantWidget chat);
		LabelButtonWidget skip = guide.btnSkip;
		// Init hides the Consume group that holds the ways to win, and uses string 670 as the
		// assistant's line.
		guide.Init(view, i18n.GetString(670));
		Assert.False(consume.activeSelf);
		Tap(guide);
		Assert.Equal(i18n.GetString(670), chat.label_chat.text);
		Assert.True(PlayerLoop.RunUntil(() => guide.labelTip.gameObject.activeSelf, 30));
		Assert.Equal(i18n.GetString(558), guide.labelTip.text);
		// Unity's == treats a destroyed object as null, so this checks that the skip button was
		// removed and the tip cannot be skipped.
		Assert.True(skip == null);
		Tap(guide);
		Assert.True(consume.activeSelf);
		PlayerLoop.Frame();
		// Destroy takes effect at the end of a frame, so the guide is gone only after
		// PlayerLoop.Frame.
		Assert.True(guide == null);
	}

	[Fact]
	public void TheRewardGuideReadsItsIntroWaitsForATreasureToOpenThenTalksOfThePurpleOneAndItsSkipEndsTheFirstGuide()
	{
		Clean();
		GuideOneDue();
		ResultAfterWinView view = MakeAfterWinView();
		ResultRewardGuide guide = MakeGuide<ResultRewardGuide>(out ItemAssistantWidget chat);
		guide.Init();
		// The four intro lines must be read in this order, each with a tap to finish typing and a
		// tap to go on.
		foreach (int line in new int[] { 523, 524, 525, 526 })
		{
			ReadChat(guide, chat, i18n.GetString(line));
		}
		// the treasure step: the chat is hidden and the guide waits for the view to open a treasure
		Assert.False(chat.photoObject.activeSelf);
		// Calling the view's delegate acts as a treasure being opened. The guide then shows the
		// chat again within 90.
		view.mActionDelegate();
		Assert.True(PlayerLoop.RunUntil(() => chat.photoObject.activeSelf, 90));
		ReadChat(guide, chat, i18n.GetString(527));

		// delConfirm marks the first guide finished and loads the common scene with LOAD as its
		// target.
		guide.delConfirm(null);
		Assert.False(GuideConstant.NeedShowGuideOne());
		Assert.Equal(SceneConstant.COMMON_SCENE, Application.loadedLevelName);
		Assert.Equal((int)SceneConstant.SceneIndex.LOAD, SceneConstant.sceneIndex);
	}

	[Fact]
	public void SkippingASimpleGuideFinishesTheSimpleGuidesAndClearsItsHighlights()
	{
		Clean();
		GameSettings.GuideFinishedSimple = -1;
		SimpleCarEquipGuide guide = MakeGuide<SimpleCarEquipGuide>(out ItemAssistantWidget chat);
		guide.Init(null);
		// The highlight is created after Init, tagged ItemGuide, so delConfirm finds and removes
		// it.
		var highlight = new GameObject("ItemGuide");
		highlight.tag = "ItemGuide";
		guide.delConfirm(null);
		Assert.Equal(1, GameSettings.GuideFinishedSimple);
		// The highlight is already gone when delConfirm returns, while the guide itself is only
		// removed after the next frame.
		Assert.True(highlight == null);
		PlayerLoop.Frame();
		Assert.True(guide == null);
	}
}
