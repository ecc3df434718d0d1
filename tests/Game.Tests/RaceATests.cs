using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;
using static SceneParts;

// The race flow (raceA): the race manager's statuses, the standings, the race UI and the race tutorial. The track, the
// cars, the camera and the UI are scene objects and prefabs the engine holds: each test makes the ones it needs, as
// RaceManager.Setup would have them (Setup itself instantiates prefabs the stand-in does not hold).
public class RaceATests : RaceScene
{
	// The race UI: records what the race tells it (its screens are prefabs).
	class UI : RaceUIBase
	{
		public readonly List<string> told = new List<string>();
		/// <summary>
		/// A repeat of the last entry is dropped, so a screen shown every frame is recorded once.
		/// This keeps the indices below fixed.
		/// </summary>
		void Tell(string what) { if (told.Count == 0 || told[told.Count - 1] != what) told.Add(what); }
		public override void ShowCountDown(int clock) { Tell("CountDown " + clock); }
		public override void ShowRacingWindow(bool showGo) { Tell("Racing " + showGo); }
		public override void HideRacingWindow() { Tell("HideRacing"); }
		public override void ShowPauseWindow() { Tell("Pause"); }
		public override void HidePauseWindow() { Tell("HidePause"); }
		public override void ShowFinishedWindow() { Tell("Finished"); }
	}

	// The race UI as its prefab holds it; its pause window (a prefab) only recorded.
	class PausingUI : RaceUI_NGUI
	{
		public bool pauseShown;
		/// <summary>
		/// The pause window is recorded instead of shown, so the pause button's effect is seen
		/// without the window's prefab.
		/// </summary>
		public override void ShowPauseWindow() { pauseShown = true; }
	}

	// A car as its prefab holds it: the model (child 0) with four wheels, two nitro pipes, the body and the collider.
	public RaceATests() : base(new[] { "WheelFL", "WheelFR", "WheelRL", "WheelRR", "Nitro1", "Nitro2", "Body", "Collider" }) { }

	// A rank race of the level on the loop of waypoints, with the player's car, its sound, the camera and the UI.
	T Race<T>() where T : RaceUIBase
	{
		Level(0, 2);
		// Introductions and tutorials are turned off for all six modes, so StartRace goes straight
		// to the countdown.
		for (int mode = 0; mode < 6; mode++)
		{
			GameSettings.SetSkipModeIntroduce(mode, true);	// each mode's introduction and tutorial seen before
			GameSettings.SetFirstRaceOfMode(mode, false);
		}
		Scene(false, typeof(Camera));
		CarCamera camera = mgr.raceCamera;
		camera.objWindy = new GameObject("Windy", typeof(ParticleSystem));
		camera.thirdViewPoint = new CarCamera.ViewPoint { distance = 6, height = 2 };
		camera.ownerViewPoint = new CarCamera.ViewPoint { distance = 0, height = 1 };
		camera.blurEffect = camera.gameObject.AddComponent<BlurEffect>();
		camera.gameObject.SetActive(true);
		// A RaceUI_NGUI gets every widget it names; any other UI is a bare component.
		T ui = typeof(RaceUI_NGUI).IsAssignableFrom(typeof(T)) ? Filled<T>("RaceUI") : new GameObject("RaceUI").AddComponent<T>();
		HeroCar(ui);
		mgr.allCars = new WMCar[] { car };
		mgr.allRegisters = new RaceRegister[] { car.raceRegister };
		// The private count is kept equal to the length of allCars.
		SetPrivate("totalCars", 1);
		mgr.raceSound.Setup(res, car);
		camera.SetTarget(car, car.followPoint);
		// The manager and UI are switched on only once wired, since activation is when their Awake
		// and OnEnable run.
		mgr.gameObject.SetActive(true);
		ui.gameObject.SetActive(true);
		car.uiBase = ui;
		return ui;
	}

	// A component as its prefab holds it, on an inactive object: every widget it names made, each with the widgets it names
	// in turn.
	static T Filled<T>(string name) where T : Component
	{
		GameObject root = new GameObject(name);
		// The root is made inactive first, so the component's Awake waits until its widgets are
		// filled in.
		root.SetActive(false);
		return Fill(root.AddComponent<T>(), Beside);
	}

	// What the race UI's widgets have beside them on their objects.
	static void Beside(GameObject go, Type t)
	{
		// These widgets need the component beside them on the same object.
		if (t == typeof(ScreenChange)) go.AddComponent<UITexture>();
		if (t == typeof(RaceUI_LabelWriter)) go.AddComponent<UILabel>();
		if (t == typeof(MiniMap))
		{
			go.SetActive(false);	// the road map, hidden: its texture is art the test has not
			GameObject mapPlane = new GameObject("MapPlane", typeof(MeshRenderer));
			mapPlane.renderer.sharedMaterial = new Material((Material)null);
			mapPlane.transform.parent = go.transform;
		}
	}

	// The statuses as RaceManager.Setup chains them, starting from Idle; the real time they start at is returned. Racing:
	// on until the race is on, and the manager then disabled (the race's own frames move the lap plane, an engine asset).
	float StartRace(bool racing = false)
	{
		float start = Time.realtimeSinceStartup;
		// SetupStatus runs before the switch to Idle, as Setup chains them.
		mgr.SendMessage("SetupStatus");
		mgr.SwitchStatus(RaceStatus.Idle);
		if (!racing) return start;
		// This waits 100 frames at most, and goes on even if Racing is not reached.
		PlayerLoop.RunUntil(() => mgr.raceStatus == RaceStatus.Racing, 100);
		mgr.enabled = false;
		return start;
	}

	// A rival beside the player's car, as RaceManager.CreateVehicle makes it.
	WMCar_3 Rival()
	{
		WMCar_3 rival = CarObject("Rival").AddComponent<WMCar_3>();
		MaterialFactory.SetupForRace(rival, null);
		// The rival is player number 1, with the second car of the first table.
		rival.Setup(1, new VehicleInfo(false, "rival", "", CarInfoData.RESULT[0][1], null), mgr, true);
		mgr.allCars = new WMCar[] { car, rival };
		mgr.allRegisters = new[] { car.raceRegister, rival.raceRegister };
		SetPrivate("totalCars", 2);
		return rival;
	}

	// ---------------------------------------------------------------- the status chain

	[Fact]
	public void TheRaceCountsDownRacesPausesResumesAndFinishes()
	{
		UI ui = Race<UI>();
		ui.Setup(mgr);
		float start = StartRace();
		// no mode introduction to wait for: the countdown starts at once and the race's time stands still
		Assert.Equal(RaceStatus.Ready, mgr.raceStatus);
		// The time scale is 0 through the countdown, so its 3 seconds are counted in real time.
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.True(PlayerLoop.RunUntil(() => mgr.raceStatus == RaceStatus.Racing, 200));
		Assert.InRange(Time.realtimeSinceStartup - start, 3f, 3.1f);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(new[] { "CountDown 3", "CountDown 2", "CountDown 1", "CountDown 0", "Racing True" }, ui.told.ToArray());

		mgr.Pause();
		Assert.Equal(RaceStatus.Paused, mgr.raceStatus);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(SleepTimeout.SystemSetting, Screen.sleepTimeout);
		ui.ContinueRace();	// the pause window's continue button
		Assert.Equal(RaceStatus.Racing, mgr.raceStatus);
		Assert.Equal(1f, Time.timeScale);
		// The five countdown entries come first, so the pause's entries start at index 5. Racing
		// resumes with no GO.
		Assert.Equal(new[] { "HideRacing", "Pause", "HidePause", "Racing False" }, ui.told.GetRange(5, 4).ToArray());

		mgr.Finished(0);
		Assert.Equal(RaceStatus.Stoped, mgr.raceStatus);
		Assert.Equal(0, mgr.finishedStatus);
		Assert.Equal("Finished", ui.told[ui.told.Count - 1]);
		Assert.False(car.enabled);	// the player's car drives itself over the line
		Assert.True(PlayerLoop.RunUntil(() => Screen.sleepTimeout == SleepTimeout.SystemSetting, 1000));
		Assert.InRange(Time.time, 30f, 30.1f);
	}

	[Fact]
	public void AtTheFinishEveryRivalIsFinishedWithItsEstimatedTime()
	{
		UI ui = Race<UI>();
		ui.Setup(mgr);
		WMCar_3 rival = Rival();
		StartRace(racing: true);
		// the rival half way round its first lap after 30 s when the player finishes
		rival.raceRegister.lapTimes[0] = 30f;
		rival.raceRegister.lapProgress = mgr.currentWay.lapLength / 2f;
		mgr.Finished(0);
		Assert.True(rival.raceRegister.finished);
		Assert.Equal(2 * 64f, rival.raceRegister.totalTime, 3);	// 32 s for the half lap (2 s added): 64 s a lap, two laps
		Assert.True(mgr.currentWay.raceFinished);	// cars crossing the line now are finished already
	}

	[Fact]
	public void ARivalFarBehindIsSlowedAndBackNearThePlayerDrivesAtItsOwnSpeedAgain()
	{
		UI ui = Race<UI>();
		ui.Setup(mgr);
		WMCar_3 rival = Rival();
		StartRace(racing: true);
		// The rival's own speed is its traffic destroyspeed. It is applied on the next frame, so
		// each change below is followed by one.
		float own = rival.currentRaceInfo.vehicleInfo.mytraffic.destroyspeed;
		PlayerLoop.Frame();
		Assert.Equal(own, rival.targetMaxSpeed);
		car.raceRegister.lapOffset = 1;	// the player a lap ahead
		PlayerLoop.Frame();
		// The rival runs 20 under its own speed while the player is a lap ahead.
		Assert.Equal(own - 20, rival.targetMaxSpeed);
		car.raceRegister.lapOffset = 0;
		PlayerLoop.Frame();
		Assert.Equal(own, rival.targetMaxSpeed);
	}

	[Fact]
	public void APauseInTheCountDownResumesToTheCountDown()
	{
		UI ui = Race<UI>();
		ui.Setup(mgr);
		float start = StartRace();
		// The race is paused at 1.5 s. Resume starts the countdown over, so racing begins at 1.5 +
		// 3 = 4.5 s.
		PlayerLoop.RunUntil(() => Time.realtimeSinceStartup - start > 1.5f, 100);
		mgr.Pause();
		mgr.Resume();	// back to the status it paused: the countdown, from its start
		Assert.Equal(RaceStatus.Ready, mgr.raceStatus);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(PlayerLoop.RunUntil(() => mgr.raceStatus == RaceStatus.Racing, 200));
		Assert.InRange(Time.realtimeSinceStartup - start, 4.5f, 4.6f);
		Assert.Equal(new[] { "CountDown 3", "CountDown 2", "HideRacing", "Pause", "CountDown 3" }, ui.told.GetRange(0, 5).ToArray());
	}

	// ---------------------------------------------------------------- the standings

	[Fact]
	public void TheStandingsPutTheFinishedByTimeFirstThenTheRestByTheWayLeft()
	{
		Race<UI>();
		// The manager is disabled, so only the calls below change the standings.
		mgr.enabled = false;
		RaceRegister me = car.raceRegister;
		RaceRegister a = new RaceRegister(new VehicleInfo(false, "a", "", CarInfoData.RESULT[0][1], null), 0);
		RaceRegister b = new RaceRegister(new VehicleInfo(false, "b", "", CarInfoData.RESULT[0][2], null), 0);
		mgr.allRegisters = new[] { me, a, b };
		// Only the registers are sorted, so a and b need no car.
		mgr.allCars = new WMCar[] { car, null, null };
		SetPrivate("totalCars", 3);
		me.remainingDistance = 300f;
		a.remainingDistance = 100f;
		b.remainingDistance = 500f;
		// A forced update sorts by the way left, least first: a at 100, me at 300, b at 500.
		mgr.UpdateStandings(true);
		Assert.Equal(new[] { a, me, b }, mgr.allRegisters);
		Assert.Equal(new[] { 0, 1, 2 }, Array.ConvertAll(mgr.allRegisters, r => r.rank));

		// b and then me over the line, a still on the way: the finished first, the faster of them ahead
		b.finished = me.finished = true;
		b.totalTime = 95f;
		me.totalTime = 90f;
		PlayerLoop.Frame();
		// An update that is not forced leaves the order alone until its turn comes.
		mgr.UpdateStandings(false);	// between two updates: as they were
		Assert.Equal(new[] { a, me, b }, mgr.allRegisters);
		// No frame passes in the loop, so it is the number of calls, not time, that brings the
		// re-sort. The result is me at 90 s ahead of b at 95 s, with a last.
		for (int i = 0; i < 9; i++) mgr.UpdateStandings(false);
		Assert.Equal(new[] { me, b, a }, mgr.allRegisters);
		Assert.Equal(0, me.position);
		Assert.Equal(2, a.position);
	}

	// ---------------------------------------------------------------- the race UI

	[Fact]
	public void TheRaceUIShowsTheCountDownLapsTimesStandingsCoinsAndProps()
	{
		RaceUI_NGUI ui = Race<RaceUI_NGUI>();
		// The mode is set before Setup, so the UI is built for a coin race.
		RaceManager.levelConfig.modeType = 3;	// a coin race
		ui.Setup(mgr);
		float start = StartRace();
		Assert.Equal("1 /", ui.labelLap.text);
		PlayerLoop.RunUntil(() => Time.realtimeSinceStartup - start > 1.5f, 100);
		// numbers[i] is the digit i and numbers[0] is GO, so at 1.5 s the count shows 2.
		Assert.Equal(new[] { false, false, true, false }, Array.ConvertAll(ui.spriteCountDown.numbers, n => n.activeSelf));
		Assert.True(PlayerLoop.RunUntil(() => mgr.raceStatus == RaceStatus.Racing, 100));
		Assert.True(ui.spriteCountDown.numbers[0].activeSelf);	// GO
		mgr.enabled = false;	// the race's own frames move the lap plane, an engine asset

		PlayerLoop.RunUntil(() => Time.time > 1.0f, 100);
		Assert.False(ui.spriteCountDown.gameObject.activeSelf);
		// The label is the lap number, two spaces, then the time: about a second, either 00:00.9x
		// or 00:01.0x.
		Assert.Matches(@"^1  00:0(0\.9\d|1\.0\d)$", ui.labelTimes[0].text);	// lap 1, about a second
		Assert.Equal("1", ui.labelPosition.text);
		Assert.Equal("/1", ui.labelPositionTotal.text);

		mgr.NewLap(1);
		Assert.Equal("2 /", ui.labelLap.text);
		// The finished lap's time turns white, and the new lap's time is shown in yellow.
		Assert.Equal(Color.white, ui.labelTimes[0].color);
		Assert.Equal(Color.yellow, ui.labelTimes[1].color);
		Assert.True(ui.labelTimes[1].gameObject.activeSelf);

		car.EatACoin();
		car.EatACoin();
		Assert.True(ui.coinNum.container.activeSelf);
		// After two coins are eaten, the first digit reads efx_2.
		Assert.Equal("efx_2", ui.coinNum.numbers[0].spriteName);
		// This waits 40 frames at most.
		Assert.True(PlayerLoop.RunUntil(() => !ui.coinNum.container.activeSelf, 40));	// hidden a second later

		car.NitroCount = 2;
		ui.NitroFire();	// the nitro button
		PlayerLoop.Frame();
		// One press fires one nitro, so 2 in stock becomes 1.
		Assert.Equal(1, ui.itemNitro.timeSecond);
		Assert.InRange(ui.itemNitro.progress, 0.9f, 1f);
		ui.NitroFire();	// burning: not fired again
		Assert.Equal(1, car.NitroCount);
	}

	[Fact]
	public void TheRaceButtonsPauseSwitchTheCameraAndTheInputAndPutTheCarBack()
	{
		PausingUI ui = Race<PausingUI>();
		ui.Setup(mgr);
		StartRace(racing: true);
		PlayerLoop.RunUntil(() => Time.time > 1f, 100);	// the camera settled behind the car
		bool front = mgr.raceCamera.isFrontView;
		Click(ui.btnCamera);
		Assert.NotEqual(front, mgr.raceCamera.isFrontView);
		RaceUIBase.InputMode input = ui.GetInputMode();
		Click(ui.btnSwitchInput);
		Assert.NotEqual(input, ui.GetInputMode());
		car.transform.position = new Vector3(0, 30, 0);	// off the road
		Click(ui.btnResetCar);
		// The reset puts the car on the position of its current waypoint.
		Assert.Equal(car.currentTarget.pos.position, car.transform.position);
		Click(ui.btnPause);
		Assert.Equal(RaceStatus.Paused, mgr.raceStatus);
		Assert.True(ui.pauseShown);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void ANitroBoughtWithAnEmptyStockFiresAndBothStocksAgree()
	{
		RaceUI_NGUI ui = Race<RaceUI_NGUI>();
		ui.Setup(mgr);
		StartRace(racing: true);
		car.NitroCount = 0;
		GameSettings.CountDiamond = 30;
		// 30 - 10 leaves 20 diamonds. Of the 10 nitros bought, one fires at once, so both stocks
		// read 9.
		ui.NitroFire();	// none in stock: bought at once with diamonds (10 nitros for 10)
		Assert.Equal(20, GameSettings.CountDiamond);
		Assert.True(car.nitroActive);
		Assert.Equal(9, car.NitroCount);
		Assert.Equal(9, GameSettings.nitroCount);
	}

	[Fact]
	public void HoldingATurnButtonSteersHarderAndThenDrifts()
	{
		RaceUI_NGUI ui = Race<RaceUI_NGUI>();
		ui.Setup(mgr);
		StartRace(racing: true);
		RaceUI_ButtonX left = ui.btnTurnLeft;
		// The area is 200 by 200 at the origin: (300, 100) is outside it and (100, 100) is inside.
		left.rectAction = new Rect(0, 0, 200, 200);
		left.TestTouch(3, TouchPhase.Began, new Vector2(300, 100));	// outside the button
		Assert.False(ui.Left);
		left.TestTouch(3, TouchPhase.Began, new Vector2(100, 100));
		Assert.Equal(Color.yellow, ui.spriteTurnLeft.color);
		PlayerLoop.Frame();
		float steer = 0f;
		for (int i = 0; i < 5; i++)
		{
			left.TestTouch(3, TouchPhase.Stationary, new Vector2(100, 100));
			// Turn goes below 0 for left, and lower with each held touch.
			Assert.True(ui.Turn < steer);	// the longer it is held, the harder left
			steer = ui.Turn;
		}
		Assert.False(ui.Drift);
		left.TestTouch(3, TouchPhase.Stationary, new Vector2(100, 100));
		left.TestTouch(3, TouchPhase.Stationary, new Vector2(100, 100));
		// Seven held touches after the press bring the drift; five did not.
		Assert.True(ui.Drift);	// held past the drift time
		Assert.Same(ui, car.sinput);	// what the player's car steers by
		left.TestTouch(3, TouchPhase.Moved, new Vector2(300, 100));	// the finger slides off the button: let go
		Assert.False(ui.Drift);
		Assert.Equal(Color.white, ui.spriteTurnLeft.color);
		// Letting go clears the press time, so the next press starts soft again.
		Assert.Equal(0f, left.pressTime);
	}

	[Fact]
	public void AtASteadySpeedTheGearHolds()
	{
		Race<UI>().Setup(mgr);
		StartRace(racing: true);
		// The gear is private to WMCar_2, so it is read by reflection.
		FieldInfo gear = typeof(WMCar_2).GetField("gear", BindingFlags.NonPublic | BindingFlags.Instance);
		List<int> gears = new List<int>();
		for (int i = 0; i < 10; i++)
		{
			// The velocity is set every frame, because the car's own physics change it between
			// frames.
			car.carRigidbody.velocity = car.carTransform.forward * 30f;
			PlayerLoop.Frame();
			gears.Add((int)gear.GetValue(car));
		}
		Assert.True(gears[9] > 2);	// up from the lowest forward gear
		// The last three frames are all at one gear, with no shifting back and forth at 30.
		Assert.Equal(new[] { gears[9], gears[9], gears[9] }, gears.GetRange(7, 3));	// and held, not shifted back and forth
	}

	// ---------------------------------------------------------------- the tutorial

	[Fact]
	public void TheTutorialsStepsHandOnFromOneToTheNext()
	{
		RaceUI_NGUI ui = Race<RaceUI_NGUI>();
		ui.Setup(mgr);
		GameObject traffic = new GameObject("Traffic");
		traffic.SetActive(false);
		mgr.levelView.traffic = traffic.AddComponent<TrafficManager>();
		mgr.levelView.propPointContainer = new GameObject("Props").AddComponent<PropPointManager>();
		TutorialView view = Filled<TutorialView>("Tutorial");	// the tutorial as its prefab holds it
		view.screen.gameObject.AddComponent<BoxCollider>();
		// These start inactive as the prefab holds them; each step shows its own.
		foreach (GameObject hidden in new[] { view.cameraObject, view.turnLeftCollider, view.turnRightCollider, view.btnSelectorCamera })
		{
			hidden.SetActive(false);
		}
		UISprite leftImage = ui.btnTurnLeft.target.gameObject.AddComponent<UISprite>();	// the turn buttons' images
		UISprite rightImage = ui.btnTurnRight.target.gameObject.AddComponent<UISprite>();
		// ShowHelp runs before the view is active and before the race starts, so the controls are
		// hidden from the first racing frame.
		view.gameObject.AddComponent<NewerTutorial>().ShowHelp(ui);
		view.gameObject.SetActive(true);
		StartRace(racing: true);
		Assert.False(ui.btnTurnLeft.gameObject.activeSelf);	// the controls wait for their steps
		Assert.False(mgr.levelView.propPointContainer.gameObject.activeSelf);
		Assert.False(view.cameraObject.activeSelf);

		// auto acceleration: three seconds into the race, the race held while it speaks
		float start = Time.realtimeSinceStartup;
		Assert.True(PlayerLoop.RunUntil(() => view.cameraObject.activeSelf, 200));
		// The first step comes three seconds after the start, within 200 frames.
		Assert.InRange(Time.realtimeSinceStartup - start, 2.9f, 3.1f);
		Assert.True(mgr.IsSuspended());
		Assert.Equal(0f, Time.timeScale);
		Action<GameObject> click = go => UIEventListener.Get(go).onClick(go);
		// The first click finishes the sentence being written; only the next click hands on.
		click(view.screen.gameObject);	// the first click writes the whole sentence
		PlayerLoop.Frame();
		Assert.False(view.turnLeftCollider.activeSelf);
		click(view.screen.gameObject);	// the next hands on: turning, with its buttons shown
		PlayerLoop.Frame();
		Assert.True(view.turnLeftCollider.activeSelf);
		Assert.True(ui.btnTurnLeft.gameObject.activeSelf);
		Assert.Equal(i18n.GetString(607), view.labelCondition.text);
		// The turn buttons' images are raised to 300 while their step lasts, and put back to 0
		// after.
		Assert.Equal(new[] { 300, 300 }, new[] { leftImage.depth, rightImage.depth });	// raised over the tutorial's cover
		click(view.screen.gameObject);
		PlayerLoop.Frame();
		// A click on the screen no longer hands this step on; the turn collider does.
		click(view.screen.gameObject);	// only a turn button hands this step on
		Assert.True(view.turnLeftCollider.activeSelf);
		click(view.turnLeftCollider);
		Assert.False(view.turnLeftCollider.activeSelf);
		Assert.Equal(new[] { 0, 0 }, new[] { leftImage.depth, rightImage.depth });	// and each put back
		Assert.False(view.cameraObject.activeSelf);
		Assert.False(mgr.IsSuspended());	// the race goes on
		Assert.Equal(1f, Time.timeScale);

		// the camera view, ten seconds on; its button switches the view
		start = Time.realtimeSinceStartup;
		Assert.True(PlayerLoop.RunUntil(() => view.cameraObject.activeSelf, 400));
		// The camera step comes ten seconds on, within 400 frames.
		Assert.InRange(Time.realtimeSinceStartup - start, 9.9f, 10.1f);
		Assert.True(view.btnSelectorCamera.activeSelf);
		bool behind = mgr.raceCamera.isFrontView;
		click(view.screen.gameObject);
		PlayerLoop.Frame();
		click(view.btnSelectorCamera);
		Assert.NotEqual(behind, mgr.raceCamera.isFrontView);
		// Switching the view does not hold the race.
		Assert.False(mgr.IsSuspended());
	}

	[Fact]
	public void ASuspendedRaceStopsTheTimeWithoutThePauseWindow()
	{
		UI ui = Race<UI>();
		ui.Setup(mgr);
		StartRace();
		PlayerLoop.RunUntil(() => mgr.raceStatus == RaceStatus.Racing, 200);
		// Suspend stops time without a status change: the race stays Racing and the pause window
		// is never told.
		mgr.Suspend();	// a tutorial step or a buy prompt
		Assert.True(mgr.IsSuspended());
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(RaceStatus.Racing, mgr.raceStatus);
		Assert.DoesNotContain("Pause", ui.told);
		mgr.Continue();
		Assert.False(mgr.IsSuspended());
		Assert.Equal(1f, Time.timeScale);
	}
}
