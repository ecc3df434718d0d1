/*
 * Tests the game's screen controllers and views under xUnit by building each screen's object by
 * hand, filling its public fields through SceneParts.Fill, then calling the controller's Init or
 * clicking its widgets through their NGUI listeners. Each test starts with Reset so frames, prefs
 * and settings begin fresh, and many make a PanelRoot-tagged object first, because screens parent
 * themselves under it or look it up by tag. Where the game code goes on to load a further prefab,
 * the test asserts the exception's type and carries on from the state reached before it. A
 * screen's closing is checked by running frames until the view compares equal to null.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;
using static SceneParts;

// Levels, sign-in, settings, assistant upgrade, gifts, tasks, service and personal info screens. Prefabs are engine
// assets the stand-in doesn't hold: a test makes the objects of a screen itself (Screen/Fill), then runs the rest of
// its Create; where the game loads a further prefab (an item, a dialog) the code stops there, as a missing prefab does.
public class ScreensBTests
{
	/// <summary>
	/// Settings are reloaded after the prefs are wiped, so GameSettings.LoadData reads defaults
	/// rather than values an earlier test left behind. Scene statics such as sceneIndex are not
	/// touched here; a test that depends on one sets it itself.
	/// </summary>
	static void Reset()
	{
		PlayerLoop.Reset();
		PlayerPrefs.DeleteAll();
		GameSettings.LoadData();
	}

	// A screen's prefab as the test makes it: inactive until its parts are set, as Unity sets them before Awake.
	static V Screen<V, C>(string name, out C controller, params Type[] more) where V : Component where C : Component
	{
		GameObject go = new GameObject(name);
		// Inactive, so Awake and OnEnable of the view and the controller wait until the caller
		// activates the object, and the caller can still set fields or add components in between.
		go.SetActive(false);
		V view = go.AddComponent<V>();
		// Fill runs while the view is the only script on the object, so only the view's empty
		// public fields get child objects; a field the view already holds is left as it is.
		Fill(view);
		// Extra types, such as the SwitchWidget of the level detail and assistant upgrade screens,
		// go on the same object as the view and the controller.
		foreach (Type t in more) go.AddComponent(t);
		controller = go.AddComponent<C>();
		return view;
	}

	/// <summary>
	/// OpenGift finds this object with FindGameObjectWithTag, so it must exist before a gift screen
	/// opens; it is returned for tests that parent a screen under it.
	/// </summary>
	static GameObject PanelRoot()
	{
		GameObject go = new GameObject("PanelRoot");
		go.tag = "PanelRoot";
		return go;
	}

	// A private step of a Create (after its prefab) on the test's objects; answers what stopped it, if anything.
	static Exception Run(object target, string method, params object[] args)
	{
		try
		{
			// Non-public instance methods are found too. The name must match exactly one method on
			// the target's runtime type, and the arguments must fit its parameters.
			target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
			return null;
		}
		catch (TargetInvocationException e)
		{
			// Reflection wraps whatever the invoked method throws in a TargetInvocationException;
			// unwrapping it lets a test assert the type of the exception the game code raised.
			return e.InnerException;
		}
	}

	static string Seconds(DateTime time)
	{
		// Seconds since DateTime's zero, as a string: ticks divided by ten million.
		// DateTime.MinValue plus one second gives "1". The tests compare this string with
		// GameSettings._timeSignIn, so it must be written as the controller writes it.
		return new TimeSpan(time.Ticks).TotalSeconds.ToString();
	}

	// ---------------------------------------------------------------- sign-in

	[Fact]
	public void SignInIsDueOnTheFirstVisitThenOnceEachLaterDay()
	{
		Reset();
		// A time at DateTime's zero lies so far back that a sign-in is due.
		GameSettings._timeSignIn = "0";
		Assert.True(SignInController.CheckNeedSignIn());

		// Signed in just now, so nothing is due today.
		GameSettings._timeSignIn = Seconds(DateTime.Now);
		Assert.False(SignInController.CheckNeedSignIn());
		// not due and not asked for: nothing opens
		Assert.False(SignInController.CheckShowSignIn(null, null, null, false, false));

		// One day and ten minutes back is past the cut-off, so a sign-in is due.
		GameSettings._timeSignIn = Seconds(DateTime.Now.AddDays(-1).AddMinutes(-10));
		Assert.True(SignInController.CheckNeedSignIn());
		// a day later, but within five minutes of the same time of day: not yet
		GameSettings._timeSignIn = Seconds(DateTime.Now.AddDays(-1).AddMinutes(2));
		Assert.False(SignInController.CheckNeedSignIn());
		// Several days back is due as well.
		GameSettings._timeSignIn = Seconds(DateTime.Now.AddDays(-3));
		Assert.True(SignInController.CheckNeedSignIn());
	}

	// The sign-in screen, shown, with 3 diamonds in the purse.
	static SignInView SignInScreen(out SignInController controller)
	{
		Reset();
		// Made before the screen wakes, so the screen can find the tagged object.
		PanelRoot();
		// Three diamonds make the award measurable: day 7's ten diamonds bring the count to 13.
		GameSettings.CountDiamond = 3;
		SignInView view = Screen<SignInView, SignInController>("ViewSignIn", out controller);
		// Activating runs Awake and OnEnable before the test calls Init.
		view.gameObject.SetActive(true);
		return view;
	}

	[Fact]
	public void SigningInAwardsTheDaysItemKeepsTheDayAndClosesTheScreen()
	{
		SignInController controller;
		SignInView view = SignInScreen(out controller);
		// Nullable, so a test can tell "never called" (null) from "called with false".
		bool? closedForSignIn = null;
		bool guideGoesOn = false;
		// FinishGuide is set only to see that the guide goes on once the screen has gone.
		view.FinishGuide = () => guideGoesOn = true;
		// Captured once, so Init receives exactly this value (parsed to a double) and the kept
		// sign-in time can be compared with the same string.
		string now = Seconds(DateTime.Now);

		// day 7 of a run, the twelfth sign-in; the seven days are items from the ItemSignIn prefab: it stops there
		Assert.Throws<ArgumentException>(() => controller.Init(null, v => closedForSignIn = v, double.Parse(now), 6, 12, true, true));
		// Init stopped only after its state was set, so the sign-in action runs on day index 6 and
		// sign-in count 12 as passed to Init.
		view._actSignIn(null);

		// 3 + 10 = 13.
		Assert.Equal(13, GameSettings.CountDiamond);
		// The kept sign-in time is the value handed to Init, not a fresh clock reading.
		Assert.Equal(now, GameSettings._timeSignIn);
		Assert.Equal(6, GameSettings._signetOld);
		Assert.Equal(12, GameSettings._signetAll);
		Assert.True(controller.IsSignedIn);
		Assert.False(SignInController.CheckNeedSignIn());
		// The opener's callback waits for the toast to finish; it is not called at once.
		Assert.Null(closedForSignIn);
		// the toast shows, then the screen tells its opener and goes
		Assert.True(PlayerLoop.RunUntil(() => view == null, 100));
		Assert.Equal(true, closedForSignIn);
		Assert.True(guideGoesOn);
	}

	[Fact]
	public void TodaysItemOnceSignedGrantsNothingOnASecondTap()
	{
		SignInController controller;
		SignInView view = SignInScreen(out controller);
		// A time of 0 is passed; this test only looks at the diamonds a tap grants.
		Assert.Throws<ArgumentException>(() => controller.Init(null, null, 0, 6, 12, true, true));
		// today's item (day 7, 10 diamonds) as the ItemSignIn prefab holds it, handed to the controller as ShowItemSignIn does
		ItemSignInWidget today = Fill(Child(view._rootGameObject, "ItemSignIn").AddComponent<ItemSignInWidget>()).Init(6, view._actSignIn, 6, true);
		// The private _itemOld field is set through reflection, so the controller sees this item
		// as today's.
		typeof(SignInController).GetField("_itemOld", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(controller, today);
		// The first tap grants the ten diamonds: 3 becomes 13.
		Click(today);
		Assert.Equal(13, GameSettings.CountDiamond);
		// The second tap goes through the same listener; ?. covers a handler the first tap may
		// have removed. Either way the count must stay at 13.
		UIEventListener.Get(today.gameObject).onClick?.Invoke(today.gameObject);
		Assert.Equal(13, GameSettings.CountDiamond);
	}

	// ---------------------------------------------------------------- settings

	class SettingsListener : SettingController.SettingChangedListener
	{
		/// <summary>
		/// Each change is kept as "key=value" in call order, so the test can compare the whole
		/// sequence at once.
		/// </summary>
		public List<string> changes = new List<string>();
		public bool back;
		public void OnSettingChanged(string key, int val) { changes.Add(key + "=" + val); }
		public void OnSettingBack() { back = true; }
	}

	static SettingView OpenSettings(out SettingController controller)
	{
		SettingView view = Screen<SettingView, SettingController>("ViewSetting", out controller);
		view.gameObject.SetActive(true);
		// One frame runs Start, which shows the kept settings on the switches.
		PlayerLoop.Frame();
		return view;
	}

	[Fact]
	public void SettingSwitchesShowTheKeptValuesAndKeepWhatIsSwitched()
	{
		Reset();
		// With a gravity sensor the control-way switch takes clicks, unlike the test below.
		GameSettings.IsGravitySupported = true;
		// The three switches start on and the drive view at 0, so each click flips one: three of
		// them go 1→0 and the drive view goes 0→1.
		GameSettings._keySwitch = 1;
		GameSettings._musicSwitch = 1;
		GameSettings._soundSwitch = 1;
		GameSettings._driveView = 0;
		SettingController controller;
		SettingView view = OpenSettings(out controller);
		SettingsListener listener = new SettingsListener();
		controller._listener = listener;
		bool afterBack = false;
		controller._isPop = false;
		// This delegate must fire when the back button is clicked.
		controller.SetDelAfterBack(go => afterBack = true);

		Click(view._switchControlWay);
		Click(view._switchMusicVolume);
		Click(view._switchSoundVolume);
		Click(view._switchDriveView);

		// Same order as the clicks above.
		Assert.Equal(new[] { "control_way=0", "music_switch=0", "sound_switch=0", "drive_view=1" }, listener.changes);
		// A default of -1 tells an unwritten key apart from a kept 0.
		Assert.Equal(0, PlayerPrefs.GetInt("control_way", -1));
		Assert.Equal(0, PlayerPrefs.GetInt("music_switch", -1));
		Assert.Equal(1, PlayerPrefs.GetInt("drive_view", -1));
		// Switching the sound off sets NGUI's volume to 0; switching it on again sets it back to
		// 1.
		Assert.Equal(0f, NGUITools.soundVolume);
		Click(view._switchSoundVolume);
		Assert.Equal(1f, NGUITools.soundVolume);

		// Back calls the after-back delegate and the listener at once; the view goes on the next
		// frame.
		Click(view._title.btnBack);
		Assert.True(afterBack);
		Assert.True(listener.back);
		PlayerLoop.Frame();
		Assert.True(view == null);
	}

	[Fact]
	public void WithoutAGravitySensorTheControlWayStaysOnKeys()
	{
		Reset();
		GameSettings.IsGravitySupported = false;
		GameSettings._keySwitch = 0;
		SettingController controller;
		SettingView view = OpenSettings(out controller);

		// With no sensor, opening the screen forces the kept control way from 0 to 1.
		Assert.Equal(1, GameSettings._keySwitch);
		// The control-way switch gets no click handler, so it cannot be changed.
		Assert.Null(UIEventListener.Get(view._switchControlWay.gameObject).onClick);
	}

	// ---------------------------------------------------------------- levels

	static LevelView OpenLevels(out LevelController controller)
	{
		// These statics outlive a test, so each opening sets them again.
		LevelView.entry = (int)LevelView.EntryEnum.normal;
		GameSettings.ChapterJump = "";
		LevelView view = Screen<LevelView, LevelController>("ViewLevel", out controller);
		view.gameObject.tag = "UIRoot";
		// Components the level view expects on its parts; Fill makes bare objects and knows
		// nothing of them.
		view.viewScroll.AddComponent<UIPanel>();
		view.titleBar.gameObject.AddComponent<SwitchWidget>();
		view.panMain.AddComponent<SwitchWidget>();
		foreach (ImageButtonWidget arrow in new[] { view.imgPrev, view.imgNext })
		{
			arrow.gameObject.AddComponent<TweenPosition>();
			arrow.gameObject.AddComponent<TweenAlpha>();
		}
		// Init gets no opener.
		controller.Init(null);
		view.gameObject.SetActive(true);
		// Start lays out the chapter dots, then the chapter pages, which come from the ItemChapter prefab: it stops there
		Assert.Throws<ArgumentException>(() => PlayerLoop.Frame());
		return view;
	}

	[Fact]
	public void TheChapterArrowsPageWithinTheChapters()
	{
		Reset();
		PanelRoot();
		// Start on the first chapter, so the loop below walks every page.
		GameSettings.levelPageIndex = 0;
		LevelController controller;
		LevelView view = OpenLevels(out controller);
		int last = LevelInfoModel.GetLevelPageCount() - 1;
		// At least three chapters are needed to see the arrows at both ends and in the middle.
		Assert.True(last >= 2);
		Assert.True(view.fromHome);

		// each page turn is kept, the arrows and the title follow; centring on the page needs the page: it stops there
		for (int i = 0; i <= last; i++)
		{
			// The loop clicks once more than there are page turns; the extra click at the last
			// page still throws and leaves the index at last.
			Assert.Throws<ArgumentOutOfRangeException>(() => Click(view.imgNext));
		}
		Assert.Equal(last, GameSettings.levelPageIndex);
		Assert.True(view.imgPrev.gameObject.activeSelf);
		Assert.False(view.imgNext.gameObject.activeSelf);
		Assert.Equal(LevelInfoModel.GetChapterName(last), view.labelChapterTitle.text);

		Assert.Throws<ArgumentOutOfRangeException>(() => Click(view.imgPrev));
		// "index_level_page" is the prefs key the page index is kept under.
		Assert.Equal(last - 1, PlayerPrefs.GetInt("index_level_page", -1));
		Assert.True(view.imgNext.gameObject.activeSelf);
	}

	[Fact]
	public void TheLevelDetailGoesBackToTheLevelsOrOnToTheCarChoice()
	{
		Reset();
		GameObject panelRoot = PanelRoot();
		LevelController levels;
		LevelView levelView = OpenLevels(out levels);
		// The first level of the first chapter.
		LevelInfo levelInfo = LevelInfoModel.GetLevelPageList(0)[0];

		// A lambda, so the detail can be opened twice with the same steps.
		Func<LevelDetailView> openDetail = () => {
			// what a level item does on a click, then LevelDetailController.Create past its prefab
			levelView.HidePanMain();
			LevelDetailController detail;
			LevelDetailView detailView = Screen<LevelDetailView, LevelDetailController>("ViewLevelDetail", out detail, typeof(SwitchWidget));
			detailView.transform.parent = panelRoot.transform;
			detailView.gameObject.SetActive(true);
			// the rivals are items from the ItemPlayer prefab: it stops there
			Assert.Throws<ArgumentException>(() => detail.Init(levelView, levelInfo, levelView.delShowCarSelect));
			// Pushing the detail over the levels turns off their interaction until it closes.
			levels.PushView(detail);
			Assert.False(levelView.isAbleUserInteraction);
			return detailView;
		};

		LevelDetailView first = openDetail();
		// Back on the levels' title bar closes the pushed detail first, within ten frames.
		Click(levelView.titleBar.btnBack);
		Assert.True(PlayerLoop.RunUntil(() => first == null, 10));
		Assert.True(levelView.isAbleUserInteraction);

		LevelDetailView second = openDetail();
		Click(second.urlSelectCar);
		// the levels go and the car screen is asked for; it comes from its prefab: it stops there
		Assert.Throws<ArgumentException>(() => PlayerLoop.RunUntil(() => false, 5));
		// The scene index is already the drive screen's when the car screen's load stops.
		Assert.Equal((int)SceneConstant.SceneIndex.DRIVE, SceneConstant.sceneIndex);
		// One more frame lets the destroyed level view compare equal to null.
		PlayerLoop.Frame();
		Assert.True(levelView == null);
	}

	// ---------------------------------------------------------------- assistant upgrade

	static AssistantUpgradeView OpenAssistantUpgrade()
	{
		AssistantUpgradeController controller;
		AssistantUpgradeView view = Screen<AssistantUpgradeView, AssistantUpgradeController>("ViewAssistantUpgrade", out controller, typeof(SwitchWidget));
		view.gameObject.SetActive(true);
		PlayerLoop.Frame();
		return view;
	}

	[Fact]
	public void TheAssistantUpgradeShowsTheNextCostAndUpgradesWhenPaid()
	{
		Reset();
		// At level 1 the next level costs 400 coins, so 1000 leaves 600 once paid.
		GameSettings.AssistantLevel = 1;
		GameSettings.CountCoin = 1000;
		AssistantUpgradeView view = OpenAssistantUpgrade();
		Assert.Equal("Lv.1", view.lbl_level.text);
		Assert.Equal("400", view.lbl_stuff.text);
		Assert.Equal(GameData.ItemImgEnum.item_coin.ToString(), view.sprite_stuff.spriteName);

		Click(view.mUpgradeButton);

		Assert.Equal(2, GameSettings.AssistantLevel);
		Assert.Equal(600, GameSettings.CountCoin);
		Assert.Equal("Lv.2", view.lbl_level.text);
		// The cost shown moves on to the level-2 price.
		Assert.Equal("1200", view.lbl_stuff.text);
	}

	[Fact]
	public void AtTheTopLevelTheAssistantUpgradeOffersNoMore()
	{
		Reset();
		GameSettings.AssistantLevel = AssistantInfoModel.max_total;
		AssistantUpgradeView view = OpenAssistantUpgrade();
		// At the top level the cost and the button objects are destroyed; Unity's == null is true
		// for a destroyed object.
		Assert.True(view.obj_stuff == null);
		Assert.True(view.btn_upgrade == null);
	}

	// ---------------------------------------------------------------- gifts

	static GiftView OpenGift(GiftInfo giftInfo, UIEventListener.VoidDelegate confirm, out GiftController controller)
	{
		GiftView view = Screen<GiftView, GiftController>("ViewGift", out controller);
		// Needs a PanelRoot-tagged object; without one, FindGameObjectWithTag yields null and
		// .transform throws.
		view.transform.parent = GameObject.FindGameObjectWithTag("PanelRoot").transform;
		view.gameObject.SetActive(true);
		// the assistant beside the gift comes from the ItemAssistant prefab: it stops there
		Assert.IsType<ArgumentException>(Run(controller, "InitView", null, null, giftInfo, 0, confirm, null, null));
		return view;
	}

	[Fact]
	public void TheFirstPayGiftGoesToPaymentAndGivesNothingUnpaid()
	{
		Reset();
		PanelRoot();
		// A tagged object must exist, because the payment is sent through it.
		new GameObject("ObjPay").tag = "ObjPay";	// the pay listener of the scene
		GameSettings.CountCoin = 0;
		// The recorded Android calls are static; clearing them makes the single-call check count
		// only this test's calls.
		AndroidJavaObject.calls.Clear();
		GiftController controller;
		GiftView view = OpenGift(GiftInfoModel.GetFirstPayGiftInfo(), null, out controller);

		controller.GetGift(null);
		// The condition is never true, so thirty frames run just to let delayed work finish.
		PlayerLoop.RunUntil(() => false, 30);

		// Exactly one call ends in ".payFree()"; no coins come without payment, and the screen
		// stays open.
		Assert.Single(AndroidJavaObject.calls, c => c.EndsWith(".payFree()"));
		Assert.Equal(0, GameSettings.CountCoin);
		Assert.False(view == null);
	}

	[Fact]
	public void BuyingTheItemPackGiftWithDiamondsGivesItsItemsAndClosesTheScreen()
	{
		Reset();
		PanelRoot();
		GameSettings.CountDiamond = 30;
		GameSettings.CountMagnet = 0;
		GiftInfo gift = GiftInfoModel.GetGiftInfoById(GiftInfoData.ITEMPACK);
		bool confirmed = false;
		GiftController controller;
		GiftView view = OpenGift(gift, go => confirmed = true, out controller);

		controller.GetGift(null);

		// The gift's price comes out of the 30 diamonds, and the magnets go from 0 to 10.
		Assert.Equal(30 - gift.buyInfo.price, GameSettings.CountDiamond);
		Assert.Equal(10, GameSettings.CountMagnet);
		Assert.True(PlayerLoop.RunUntil(() => view == null, 100));
		Assert.True(confirmed);
	}

	[Fact]
	public void WithTooFewDiamondsTheGiftGivesNothing()
	{
		Reset();
		PanelRoot();
		// Five diamonds are too few for this pack, so nothing is spent and no magnets are given.
		GameSettings.CountDiamond = 5;
		GameSettings.CountMagnet = 0;
		GiftController controller;
		GiftView view = OpenGift(GiftInfoModel.GetGiftInfoById(GiftInfoData.ITEMPACK), null, out controller);

		// the lack of diamonds offers a diamond pack, a dialog from its prefab: it stops there
		Assert.Throws<ArgumentException>(() => controller.GetGift(null));
		PlayerLoop.RunUntil(() => false, 30);
		Assert.Equal(5, GameSettings.CountDiamond);
		Assert.Equal(0, GameSettings.CountMagnet);
		Assert.False(view == null);
	}

	// ---------------------------------------------------------------- tasks

	[Fact]
	public void CollectingATaskRewardsItAndTheTaskListClosesBackToItsOpener()
	{
		Reset();
		PanelRoot();
		TaskInfo task = TaskInfoModel.GetTaskInfoById(0);
		// The task is done but its reward not yet collected, so the item offers it.
		GameSettings.CompletedTask(task);
		GameSettings.SetTaskGot(task, false);
		GameSettings.CountCoin = 0;
		int notified = 0, closed = 0;
		TaskController controller;
		TaskView view = Screen<TaskView, TaskController>("ViewTask", out controller);
		view.gameObject.SetActive(true);
		// TaskController.Create: the list's items come from the ItemTask prefab: it stops there
		Assert.IsType<ArgumentException>(Run(controller, "Init", (Constant.VoidVoidDelegate)(() => notified++), (Constant.VoidVoidDelegate)(() => closed++)));

		// the first item, as ItemTaskWidget.Create makes it
		GameObject itemObject = Child(view._grid, "ItemTask");
		// Inactive while its components go on, so the item wakes with them in place.
		itemObject.SetActive(false);
		itemObject.AddComponent<UIButtonScale>();
		itemObject.AddComponent<UIPlaySound>();
		ItemTaskWidget item = itemObject.AddComponent<ItemTaskWidget>();
		Fill(item);
		itemObject.SetActive(true);
		// Index 0 matches the task with id 0 set up above.
		item.Init(0, () => notified++);
		PlayerLoop.Frame();

		Click(item);
		// The coin count goes from 0 to the task's value.
		Assert.Equal(task.Value, GameSettings.CountCoin);
		Assert.True(GameSettings.GetTaskGot(task));
		Assert.Equal(1, notified);

		Click(view._btnBack);
		Assert.Equal(1, closed);
		Assert.True(PlayerLoop.RunUntil(() => view == null, 10));
	}

	// ---------------------------------------------------------------- service and personal info

	[Fact]
	public void TheServiceScreenCopiesTheQQNumberAndCallsThenCloses()
	{
		Reset();
		AndroidJavaObject.calls.Clear();
		ServiceController controller;
		ServiceView view = Screen<ServiceView, ServiceController>("ViewService", out controller);
		// The "copied" notice needs a label for its text.
		view.goCopyedQQ.AddComponent<UILabel>();
		view.gameObject.SetActive(true);
		PlayerLoop.Frame();

		Click(view.btnCopyQQ);
		// The copy is made through an Android call that carries the number.
		Assert.Contains(AndroidJavaObject.calls, c => c.Contains("copyText(" + Constant.txtQQNum + ")"));
		Assert.True(view.goCopyedQQ.activeSelf);
		Assert.Equal(i18n.GetString(347), view.goCopyedQQ.GetComponent<UILabel>().text);

		Click(view.btnCall);
		// The phone number is dialled with its spaces removed.
		Assert.Contains(AndroidJavaObject.calls, c => c.Contains("callPhone(" + Constant.txtPhoneNum.Replace(" ", "") + ")"));
		Assert.True(PlayerLoop.RunUntil(() => view == null, 10));
	}

	[Fact]
	public void TheRiderNameIsKeptCleanAndShortAndTheChosenHeadIsKept()
	{
		Reset();
		GameSettings.riderName = "Rider";
		GameSettings.riderIconName = "userHead01";
		PersonalInfoController controller;
		PersonalInfoView view = Screen<PersonalInfoView, PersonalInfoController>("ViewPersonalInfo", out controller);
		// One head choice, whose icon sprite is userHead02, under the head list.
		GameObject head = Child(view.goHeadSelect, "head02");
		head.AddComponent<UIToggle>();
		Child(head, "icon").AddComponent<UISprite>().spriteName = "userHead02";
		HeadSelect select = head.AddComponent<HeadSelect>();
		select.itemIcon = head;
		view.gameObject.SetActive(true);
		PlayerLoop.Frame();
		Assert.Equal("Rider", view.GetInputName());
		// The kept head is userHead01, so this choice starts off.
		Assert.False(head.GetComponent<UIToggle>().value);

		// The colour tag is dropped and the name cut to eight characters: "Speedracer99" gives
		// "Speedrac".
		view.SetInputName("[ff0000]Speedracer99");
		controller.OnNameSubmit();
		Assert.Equal("Speedrac", GameSettings.riderName);
		Assert.Equal("Speedrac", view.GetInputName());
		// An empty name is refused; the kept name stays and the field shows it again.
		view.SetInputName("");
		controller.OnNameSubmit();
		Assert.Equal("Speedrac", GameSettings.riderName);
		Assert.Equal("Speedrac", view.GetInputName());

		head.GetComponent<UIToggle>().value = true;
		// The choice's icon sprite name becomes the kept head.
		select.OnChange();
		Assert.Equal("userHead02", GameSettings.head);

		bool afterBack = false;
		controller.SetDelAfterBack(go => afterBack = true);
		Click(view.title.btnBack);
		Assert.True(afterBack);
		PlayerLoop.Frame();
		Assert.True(view == null);
	}

	// ---------------------------------------------------------------- options, about and pause

	[Fact]
	public void OptionsOverTheLevelsHideThemOpenTheFeedbackAndBackShowsThemAgain()
	{
		Reset();
		PanelRoot();
		AndroidJavaObject.calls.Clear();
		LevelController levels;
		LevelView levelView = OpenLevels(out levels);
		OptionController controller;
		OptionView view = Screen<OptionView, OptionController>("ViewOption", out controller);
		// One tab for each entry of OptionController.TYPE_TEXT.
		view.tabs = new ItemOptionTabWidget[OptionController.TYPE_TEXT.Length];
		for (int i = 0; i < view.tabs.Length; i++)
		{
			view.tabs[i] = Fill(Child(view.gameObject, "tab" + i).AddComponent<ItemOptionTabWidget>());
			view.tabs[i].gameObject.AddComponent<UIToggle>();
		}
		view.gameObject.SetActive(true);
		// Init with the feedback option turns that tab's toggle on.
		controller.Init((int)OptionController.OptionEnum.FEEDBACK, null);
		levels.PushView(controller);
		Assert.False(levelView.isAbleUserInteraction);
		Assert.True(view.tabs[(int)OptionController.OptionEnum.FEEDBACK].GetComponent<UIToggle>().value);

		view.tabs[(int)OptionController.OptionEnum.FEEDBACK].OnChange();
		// The feedback call may come some frames later, so up to thirty frames are run.
		Assert.True(PlayerLoop.RunUntil(() => AndroidJavaObject.calls.Exists(c => c.Contains("showFeedBack")), 30));

		Click(view.titleBar.btnBack);
		Assert.True(levelView.isAbleUserInteraction);
		PlayerLoop.Frame();
		Assert.True(view == null);
	}

	[Fact]
	public void AboutGivesFeedbackOpensTheSiteAndHidesAHintBehindElevenQuickTaps()
	{
		Reset();
		AndroidJavaObject.calls.Clear();
		AboutController controller;
		AboutView view = Screen<AboutView, AboutController>("ViewAbout", out controller);
		view.lbl_hint.color = Color.gray;
		view.gameObject.SetActive(true);
		PlayerLoop.Frame();

		// Ten taps within a single frame change nothing; the eleventh shows the hint.
		for (int i = 0; i < 10; i++) UIEventListener.Get(view.lbl_share).onClick(view.lbl_share);
		Assert.NotEqual("wander", view.lbl_hint.text);
		UIEventListener.Get(view.lbl_share).onClick(view.lbl_share);
		Assert.Equal("wander", view.lbl_hint.text);

		Click(view.btn_feedback);
		Assert.Contains(AndroidJavaObject.calls, c => c.Contains("showFeedBack"));
		Click(view.lbl_version);
		Assert.Equal("http://" + Constant.http, Application.openedURLs[Application.openedURLs.Count - 1]);
		Click(view.bar.btnBack);
		PlayerLoop.Frame();
		Assert.True(view == null);
	}

	[Fact]
	public void GivingUpARaceFinishesTheFirstGuideAndGoesBackToTheCommonScene()
	{
		Reset();
		// -1 before; giving up sets it to 1.
		GameSettings.GuideFinishedOne = -1;
		// The pause screen is opened from the drive scene.
		SceneConstant.sceneIndex = (int)SceneConstant.SceneIndex.DRIVE;
		PauseController controller;
		PauseView view = Screen<PauseView, PauseController>("ViewPause", out controller);
		view.gameObject.SetActive(true);
		PlayerLoop.Frame();

		Click(view.buttonGiveUp);

		// Giving up loads the common scene and sets the scene index back to 0.
		Assert.Equal(SceneConstant.COMMON_SCENE, Application.loadedLevelName);
		Assert.Equal(0, SceneConstant.sceneIndex);
		Assert.Equal(1, GameSettings.GuideFinishedOne);
	}
}
