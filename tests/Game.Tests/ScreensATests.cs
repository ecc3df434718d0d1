using System;
using System.Reflection;
using UnityEngine;
using Xunit;
using static SceneParts;

// Screens, navigation, the demo deadline, main menu, garage, store and dialogs. A screen's prefab is an engine asset
// that is not there: a test makes the scene objects a screen needs, and a Create stops where it loads its prefab.
public class ScreensATests
{
	static void Clean()
	{
		SceneConstant.ShowCommonScene(0);	// forgets the screens opened before
		PlayerLoop.Reset();
		PlayerPrefs.DeleteAll();
		GameSettings.LoadData();
		SceneConstant.commonController = null;
		Constant.critial_data_ref = null;
		CarView.entryPath = 0;
		LevelInfoModel.currentLevel = null;
	}

	// Runs one frame; a Start or Invoke that stops at a missing prefab ends the frame there.
	static Exception Step()
	{
		try { PlayerLoop.Frame(); return null; } catch (Exception e) { return e; }
	}

	// Runs frames until one stops, for at most a second.
	static Exception Run()
	{
		for (int i = 0; i < 30; i++) { Exception e = Step(); if (e != null) return e; }
		return null;
	}

	// Stopped in `where`: at a prefab the stand-in has not got, or at what that prefab would have made.
	static void StoppedAt(Exception e, string where)
	{
		Assert.True(e != null && e.StackTrace.Contains(where), "" + e);
	}

	// The common scene: car show (camera, car root), common view and controller; its first frame opens its screen.
	static CommonController MakeCommon(out Exception opening)
	{
		var go = new GameObject("Common");
		go.SetActive(false);
		CommonController cc = go.AddComponent<CommonController>();
		go.AddComponent<CommonView>();
		Fill(go.AddComponent<CarShowWidget>());
		go.AddComponent<ComponentConstant>().robotMessage = new GameObject("robotMessage");
		go.SetActive(true);
		opening = Step();
		return cc;
	}

	static PrimaryController MakeMainMenu(CommonController cc)
	{
		var go = new GameObject("ViewPrimary") { tag = "UIRoot" };
		go.SetActive(false);
		Fill(go.AddComponent<PrimaryView>());
		PrimaryController pc = go.AddComponent<PrimaryController>();
		go.SetActive(true);
		pc.Init(cc);	// as Create does once the prefab is loaded
		return pc;
	}

	static CarController MakeGarage(CommonController cc)
	{
		var go = new GameObject("ViewCar") { tag = "UIRoot" };
		go.SetActive(false);
		CarController car = go.AddComponent<CarController>();
		CarView view = Fill(go.AddComponent<CarView>());
		foreach (Component c in new Component[] { view.commonInfoGameObject.transform, view.bottomInfoNormalGameObject.transform, view.sellCarGameObject.transform, view.carSelectedGameObject.transform, view.titleBarInfoWidget, view.titleBarInfoWidget.infoGameObject.transform })
			c.gameObject.AddComponent<SwitchWidget>();
		view.playerCarPerformanceUILabel.gameObject.AddComponent<AbstractWidget>();
		view.carSelectedGoImageButtonWidget.gameObject.AddComponent<TweenPosition>();
		view.carSelectedStopImageButtonWidget.gameObject.AddComponent<TweenPosition>();
		// the view's Awake stops where it makes the class tabs from their prefab, and its Start at those tabs
		StoppedAt(Record.Exception(() => go.SetActive(true)), "ItemClassTabWidget.Create");
		car.Init(cc);
		StoppedAt(Step(), "ItemClassTabListWidget.");
		return car;
	}

	static string Date(int days) { return DateTime.Now.AddDays(days).ToString("yyyy-MM-dd HH:mm:ss"); }

	[Fact]
	public void TheDemoIsOverWhenItsDeadlineIsUnknownOrPassed()
	{
		foreach (string unknown in new[] { null, "", "demo" })
		{
			Constant.critial_data_ref = unknown;
			Assert.True(Constant.IsDeadTime());
		}
		Constant.critial_data_ref = Date(-1);
		Assert.True(Constant.IsDeadTime());
	}

	[Fact]
	public void PastTheDeadlineTheMainMenuHandsOutNoButtonsAndAsksToQuit()
	{
		Clean();
		CommonController cc = MakeCommon(out _);
		Constant.critial_data_ref = Date(-1);
		PrimaryController pc = MakeMainMenu(cc);
		PrimaryView view = pc.GetComponent<PrimaryView>();
		Assert.All(new[] { view.delTask, view.delOpenCarView, view.delOpenSignView, view.delCharge, view.delOpenService, view.delOpenAssistanView, view.delBaoMen, view.delCarSelect, view.delOffline, view.delOnline }, Assert.Null);
		StoppedAt(Step(), "ComponentConstant.CreateDialog");
	}

	[Fact]
	public void TheCommonSceneStopsOrStartsTheBackgroundMusicAsTheMusicSettingSays()
	{
		Clean();
		var music = new GameObject("SoundBackground") { tag = "SoundBackground" };
		AudioSource audio = music.AddComponent<AudioSource>();
		TweenVolume fadeIn = music.AddComponent<TweenVolume>();
		fadeIn.enabled = false;
		audio.Play();
		GameSettings.musicSwitch = 0;
		MakeCommon(out _);
		Assert.False(audio.isPlaying);

		// music on again: a silenced background fades in as it plays
		audio.volume = 0f;
		GameSettings.musicSwitch = 1;
		MakeCommon(out _);
		Assert.True(audio.isPlaying);
		Assert.True(fadeIn.enabled);
	}

	static AbstractController AScreen() { return new GameObject("screen").AddComponent<BaseController>(); }

	[Fact]
	public void ScreensReplaceEachOtherAndBackReturnsToTheScreenThatOpenedIt()
	{
		Clean();
		AbstractController menu = AScreen();
		StoppedAt(Record.Exception(() => SceneConstant.ReplaceScene(menu, 0, 1)), "LevelController.Create");
		Assert.Equal(1, SceneConstant.sceneIndex);
		StoppedAt(Record.Exception(() => SceneConstant.ReplaceScene(AScreen(), 1, 2)), "CarController.Create");
		Assert.Equal(2, SceneConstant.sceneIndex);
		PlayerLoop.Frame();
		Assert.True(menu == null);
		// garage -> levels -> main menu, and the main menu when nothing opened the screen
		StoppedAt(Record.Exception(() => SceneConstant.ReplaceLastScene(AScreen())), "LevelController.Create");
		StoppedAt(Record.Exception(() => SceneConstant.ReplaceLastScene(AScreen())), "PrimaryController.Create");
		StoppedAt(Record.Exception(() => SceneConstant.ReplaceLastScene(AScreen())), "PrimaryController.Create");
		Assert.Equal(0, SceneConstant.sceneIndex);

		// a race ends in the common scene on the asked screen, and what was opened before it is forgotten
		StoppedAt(Record.Exception(() => SceneConstant.ReplaceScene(AScreen(), 1, 2)), "CarController.Create");
		SceneConstant.ShowCommonScene(1);
		Assert.Equal(SceneConstant.COMMON_SCENE, Application.loadedLevelName);
		Exception opening;
		CommonController cc = MakeCommon(out opening);
		StoppedAt(opening, "LevelController.Create");
		Assert.Same(cc, SceneConstant.commonController);
		StoppedAt(Record.Exception(() => SceneConstant.ReplaceLastScene(AScreen())), "PrimaryController.Create");
	}

	[Fact]
	public void TheCarViewWaitsWhileTheCommonSceneOpensAndWhileSomethingLoads()
	{
		Clean();
		CommonController cc = MakeCommon(out _);
		Assert.Same(cc, SceneConstant.COMMON_CONTROLLER_CLASS);
		RotateWithMouse camera = cc.carShowWidget.cameraController;
		Assert.False(camera.isInit);
		cc.EnableView();
		Assert.True(camera.isInit);

		DialogLoadingController loading = new GameObject("loading").AddComponent<DialogLoadingController>();
		Step();
		Assert.False(camera.isInit);
		loading.Close();
		Assert.True(camera.isInit);
		PlayerLoop.Frame();
		Assert.True(loading == null);
	}

	[Fact]
	public void GarageHandsEveryButtonAHandlerAndItsArrowsWrapAcrossCarClasses()
	{
		Clean();
		CarView view = MakeGarage(MakeCommon(out _)).GetComponent<CarView>();
		Assert.All(new[] { view.showCarList, view.selectLeftCar, view.selectRightCar, view.unlockCar, view.showCarTestDrivePage, view.showSuperCarPage, view.showCarPaintPage, view.clickCarFrame, view.showCarEquipPage, view.goInstallTrade }, Assert.NotNull);

		// left of a class's first car: the last car of the class before (the refresh ends at the missing class tabs)
		GameSettings.carClassIndex = 1;
		GameSettings.carItemIndex = 0;
		StoppedAt(Record.Exception(() => view.selectLeftCar(null)), "ItemClassTabListWidget.SelectTab");
		Assert.Equal(0, GameSettings.carClassIndex);
		Assert.Equal(CarInfoModel.GetClassSubCount(0) - 1, GameSettings.carItemIndex);
		// right of it: the first car of the next class
		StoppedAt(Record.Exception(() => view.selectRightCar(null)), "ItemClassTabListWidget.SelectTab");
		Assert.Equal(1, GameSettings.carClassIndex);
		Assert.Equal(0, GameSettings.carItemIndex);
	}

	[Fact]
	public void ContinuingAskForTheDriftLevelsCarUnlessTheCarHandlesWell()
	{
		Clean();
		CarController car = MakeGarage(MakeCommon(out _));
		CarView view = car.GetComponent<CarView>();
		LevelInfo drift = null;
		for (int page = 0; page < LevelInfoModel.GetLevelPageCount() && drift == null; page++)
			drift = LevelInfoModel.GetLevelPageList(page).Find(l => !l.special && l.carRequirement.requirementType == 5);
		Assert.NotNull(drift);
		LevelInfoModel.currentLevel = drift;
		SelectCar(c => c.control < 70);
		StoppedAt(Record.Exception(() => view.goInstallTrade(null)), "ComponentConstant.CreateDialog");
		Assert.False(view.IsEquipView);

		// a car that handles well goes on to the equipment
		SelectCar(c => c.control >= 70);
		view.goInstallTrade(null);
		Assert.True(view.IsEquipView);
		StoppedAt(Run(), "CarEquipController.Create");
	}

	static void SelectCar(Predicate<CarInfo> wanted)
	{
		for (int i = 0; i < CarInfoModel.GetClassCount(); i++)
			for (int j = 0; j < CarInfoModel.GetClassSubCount(i); j++)
				if (wanted(CarInfoModel.GetCarInfo(i, j))) { GameSettings.carClassIndex = i; GameSettings.carItemIndex = j; return; }
		Assert.Fail("no such car");
	}

	[Fact]
	public void GarageUpgradesOnceAtATimeAndPaintsOnlyOutsideTheUpgradeView()
	{
		Clean();
		CarController car = MakeGarage(MakeCommon(out _));
		CarView view = car.GetComponent<CarView>();
		view.showCarEquipPage(null);
		Assert.True(view.IsUpgradeView);
		Assert.True(car.IsInvoking("UpgradeInvoke"));
		StoppedAt(Run(), "CarUpgradeController.Create");
		view.showCarEquipPage(null);
		Assert.False(car.IsInvoking("UpgradeInvoke"));
		view.clickCarFrame(null);
		Assert.False(view.IsPaintView);

		Assert.True(view.Hide4Upgrade());
		StoppedAt(Record.Exception(() => view.clickCarFrame(null)), "CarPaintController.Create");
		Assert.True(view.IsPaintView);
	}

	[Fact]
	public void GarageTestDriveReopensTheGarageForTheTestAndBackLeavesIt()
	{
		Clean();
		CarController car = MakeGarage(MakeCommon(out _));
		CarView view = car.GetComponent<CarView>();
		GameSettings.RecoverTestChance();
		view.showCarTestDrivePage(null);
		StoppedAt(Run(), "CarController.Create");
		Assert.Equal((int)CarView.EntryEnum.test, CarView.entryPath);
		Assert.True(LevelInfoModel.currentLevel.special);

		car = MakeGarage(SceneConstant.commonController);
		car.Back(null);
		StoppedAt(Run(), "PrimaryController.Create");
	}

	[Fact]
	public void StoreCentresTheChosenTabsPageAndBackGivesTheMainMenuItsCarBack()
	{
		Clean();
		CommonController cc = MakeCommon(out _);
		PrimaryController pc = MakeMainMenu(cc);
		Step();

		var go = new GameObject("ViewStore") { tag = "ViewStore" };
		go.SetActive(false);
		StoreView view = go.AddComponent<StoreView>();
		view.viewTab = new ItemStoreTabWidget[4];
		view.viewScroolWidget = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			view.viewTab[i] = Fill(Child(view.gameObject, "tab").AddComponent<ItemStoreTabWidget>());
			view.viewTab[i].gameObject.AddComponent<UIToggle>();
			view.viewScroolWidget[i] = Child(view.gameObject, "page");
			view.viewScroolWidget[i].transform.localPosition = new Vector3(600f * i, 0, 0);
		}
		Fill(view);
		StoreController store = go.AddComponent<StoreController>();
		go.SetActive(true);
		// the goods of each tab come from a prefab
		StoppedAt(Record.Exception(() => store.Init(pc, (int)StoreController.StoreEnum.CAR_PACK, cc)), "ItemStoreGoodsWidget.Create4Scroll");
		// the nitro goods as their prefab holds them, with the count mark the ItemMarkCorner prefab gives: the nitro count
		GameSettings.CountN2O = 7;
		ItemStoreGoodsWidget n2o = Fill(Child(go, "goods").AddComponent<ItemStoreGoodsWidget>());
		ItemMarkCornerWidget mark = Fill(Child(n2o.gameObject, "mark").AddComponent<ItemMarkCornerWidget>());
		typeof(ItemStoreGoodsWidget).GetField("iamcw", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(n2o, mark);
		n2o.Init(store, ShopInfoModel.GetShopInfo(ShopInfoData.ITEM1), 0);
		Assert.Equal("7", mark.levelInfo.text);
		Step();
		Assert.False(cc.carShowWidget.carRoot.gameObject.activeSelf);

		store.SendMessage("OnToSpecial", null);
		Assert.Same(view.viewScroolWidget[3].transform, view.uiCenterOnChild.closestObj);
		Assert.Equal(-1800f, view.uiCenterOnChild.transform.localPosition.x);

		cc.DisableView();
		store.Back(null);
		Assert.True(cc.carShowWidget.carRoot.gameObject.activeSelf);
		Assert.True(cc.carShowWidget.cameraController.isInit);
		PlayerLoop.Frame();
		Assert.True(store == null);
	}

	static DialogCommonView MakeDialog(CommonController cc, UIEventListener.VoidDelegate ok, UIEventListener.VoidDelegate cancel, bool closeOnly = false)
	{
		var go = new GameObject("DialogCommon");
		go.SetActive(false);
		DialogCommonView view = Fill(go.AddComponent<DialogCommonView>());
		view._window.AddComponent<SwitchScaleWidget>();
		go.AddComponent<DialogCommonController>();
		go.SetActive(true);
		view.InitDialog(cc, "?", ok, cancel);
		if (closeOnly) view.GetComponent<DialogCommonController>().ReverseDelClose(true);
		PlayerLoop.Frame();
		return view;
	}

	[Fact]
	public void CommonDialogAnswersOnceThenClosesAndGivesTheCarViewBack()
	{
		Clean();
		CommonController cc = MakeCommon(out _);
		int oks = 0, cancels = 0;
		DialogCommonView view = MakeDialog(cc, go => oks++, go => cancels++);
		Assert.False(cc.carShowWidget.cameraController.isInit);
		Click(view._BtnOK);
		Assert.Equal(1, oks);
		Assert.Equal(0, cancels);
		Assert.True(cc.carShowWidget.cameraController.isInit);
		PlayerLoop.Frame();
		Assert.True(view != null);	// it scales out first
		PlayerLoop.RunUntil(() => view == null, 10);
		Assert.True(view == null);

		// the back key is its close button: cancel, unless the close button is made to just close
		view = MakeDialog(cc, go => oks++, go => cancels++);
		view.GetComponent<DialogCommonController>().Back(null);
		Assert.Equal(1, cancels);
		view = MakeDialog(cc, go => oks++, go => cancels++, true);
		Click(view._BtnClose);
		Assert.Equal(1, oks);
		Assert.Equal(1, cancels);
		Assert.True(cc.carShowWidget.cameraController.isInit);

		// a price in coins shows its icon and price; one in no known currency shows neither
		view = MakeDialog(cc, go => oks++, go => cancels++);
		int before = view._window.GetComponentsInChildren<UIWidget>(true).Length;
		view.AppendBuyInfo(new BuyInfo(-1, "T", "COI", 300, "coin"));
		Assert.Equal(before + 2, view._window.GetComponentsInChildren<UIWidget>(true).Length);
		view.AppendBuyInfo(new BuyInfo(-1, "T", "FREE", 0, "coin"));
		Assert.Equal(before + 2, view._window.GetComponentsInChildren<UIWidget>(true).Length);
	}
}
