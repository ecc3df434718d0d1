using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

// The race flow (raceA): the race manager's statuses, the standings, the race UI and the race tutorial. The track, the
// cars, the camera and the UI are scene objects and prefabs the engine holds: each test makes the ones it needs, as
// RaceManager.Setup would have them (Setup itself instantiates prefabs the stand-in does not hold).
public class RaceATests
{
	// The race UI: records what the race tells it (its screens are prefabs).
	class UI : RaceUIBase
	{
		public readonly List<string> told = new List<string>();
		void Tell(string what) { if (told.Count == 0 || told[told.Count - 1] != what) told.Add(what); }
		public override void ShowCountDown(int clock) { Tell("CountDown " + clock); }
		public override void ShowRacingWindow(bool showGo) { Tell("Racing " + showGo); }
		public override void HideRacingWindow() { Tell("HideRacing"); }
		public override void ShowPauseWindow() { Tell("Pause"); }
		public override void HidePauseWindow() { Tell("HidePause"); }
		public override void ShowFinishedWindow() { Tell("Finished"); }
	}

	const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

	RaceManager mgr;
	WMCar_4 car;

	static GameObject Prefab(string name, params Type[] childComponents)
	{
		GameObject go = new GameObject(name);
		new GameObject(name + "Child", childComponents).transform.parent = go.transform;
		return go;
	}

	// A car as its prefab holds it: the model (child 0) with four wheels, two nitro pipes, the body and the collider.
	static GameObject CarObject(string name)
	{
		GameObject root = new GameObject(name);
		GameObject model = new GameObject("Model");
		model.transform.parent = root.transform;
		foreach (string part in new[] { "WheelFL", "WheelFR", "WheelRL", "WheelRR", "Nitro1", "Nitro2", "Body", "Collider" })
		{
			GameObject go = new GameObject(part, typeof(MeshRenderer));
			go.transform.parent = model.transform;
			go.renderer.bounds = new Bounds { size = new Vector3(2f, 1.2f, 4f) };
			go.renderer.sharedMaterials = new Material[] { new Material((Material)null) };
		}
		model.transform.Find("Collider").gameObject.AddComponent<BoxCollider>();
		new GameObject("Shadow").transform.parent = root.transform;
		return root;
	}

	// A rank race of the level on a loop of waypoints, with the player's car, its sound, the camera and the UI.
	T Race<T>() where T : RaceUIBase
	{
		PlayerLoop.Reset();
		PlayerPrefs.DeleteAll();
		GameSettings.LoadData();
		for (int mode = 0; mode < 6; mode++)
		{
			GameSettings.SetSkipModeIntroduce(mode, true);	// each mode's introduction and tutorial seen before
			GameSettings.SetFirstRaceOfMode(mode, false);
		}
		LevelInfo level = LevelInfoData.listLevelInfo[0][0];
		LevelInfoModel.CurrentLevel = level;
		level.laps = 2;
		RaceManager.levelConfig = new RaceConfig(level, 0, 0, 0, 0, "S01", RaceConst.RoadDirection.Positive, new VehicleInfo[0], 0, 0, 0);

		GameObject mgrObject = new GameObject("RaceManager");
		mgrObject.SetActive(false);
		mgr = mgrObject.AddComponent<RaceManager>();
		foreach (FieldInfo f in typeof(RaceManager).GetFields())
		{
			if (f.FieldType == typeof(GameObject))
			{
				f.SetValue(mgr, Prefab(f.Name, typeof(ParticleEmitter), typeof(ParticleSystem), typeof(MeshRenderer), typeof(UISprite)));
			}
		}
		mgr.hSkidMarks.AddComponent<MeshFilter>();
		mgr.hSkidMarks.AddComponent<Skidmarks>();
		mgr.matCarGhost = new Material((Material)null);

		// the way, a loop of twelve waypoints 20 m apart around the car: its lap-plane prefabs are engine assets, so it is
		// made from its waypoints alone
		WayPointItem[] points = new WayPointItem[12];
		float radius = 10f / Mathf.Sin(Mathf.PI / 12);
		for (int i = 0; i < points.Length; i++)
		{
			GameObject go = new GameObject(i.ToString());
			go.transform.position = new Vector3(radius * Mathf.Sin(Mathf.PI * i / 6), 0, -radius * Mathf.Cos(Mathf.PI * i / 6));
			go.transform.rotation = Quaternion.LookRotation(new Vector3(Mathf.Cos(Mathf.PI * (i - 0.5f) / 6), 0, Mathf.Sin(Mathf.PI * (i - 0.5f) / 6)));
			points[i] = go.AddComponent<WayPointItem>();
			points[i].transform = go.transform;
			points[i].roadWidth = points[i].shoulderWidth = 8f;
		}
		LoopWay way = (LoopWay)RuntimeHelpers.GetUninitializedObject(typeof(LoopWay));
		way.mWaypoints = points;
		way.pointCount = points.Length;
		way.watchCarWaypoint = -1;
		typeof(LoopWay).GetMethod("InitWaypointInformation", Private).Invoke(way, null);
		typeof(RaceManager).GetField("way", Private).SetValue(mgr, way);

		GameObject resObject = new GameObject("RaceResource");
		resObject.SetActive(false);
		RaceResource res = resObject.AddComponent<RaceResource>();
		typeof(RaceManager).GetField("raceResource", Private).SetValue(mgr, res);

		GameObject camera = new GameObject("Camera", typeof(Camera));
		camera.SetActive(false);
		mgr.raceCamera = camera.AddComponent<CarCamera>();
		mgr.raceCamera.objWindy = new GameObject("Windy", typeof(ParticleSystem));
		mgr.raceCamera.thirdViewPoint = new CarCamera.ViewPoint { distance = 6, height = 2 };
		mgr.raceCamera.ownerViewPoint = new CarCamera.ViewPoint { distance = 0, height = 1 };
		mgr.raceCamera.blurEffect = camera.AddComponent<BlurEffect>();
		camera.SetActive(true);
		mgr.raceSound = new GameObject("Sound").AddComponent<SoundController>();
		mgr.raceSound.raceSounds = new AudioClip[(int)SoundController.SoundType.AUDIO_COUNT];
		for (int i = 0; i < mgr.raceSound.raceSounds.Length; i++)
		{
			mgr.raceSound.raceSounds[i] = Resources.Load<AudioClip>("Sounds/race_" + i);
		}
		T ui = typeof(T) == typeof(RaceUI_NGUI) ? (T)(object)RaceUIObject() : new GameObject("RaceUI").AddComponent<T>();
		mgr.raceUI = ui;

		car = CarObject("Player").AddComponent<WMCar_4>();
		MaterialFactory.SetupForRace(car, null);
		car.Setup(0, new VehicleInfo(true, "hero", "", CarInfoData.RESULT[0][0], null), mgr, false);
		car.OnPauseGame();
		mgr.heroCar = car;
		mgr.allCars = new WMCar[] { car };
		mgr.allRegisters = new RaceRegister[] { car.raceRegister };
		typeof(RaceManager).GetField("totalCars", Private).SetValue(mgr, 1);
		mgr.raceSound.Setup(res, car);
		mgr.raceCamera.SetTarget(car, car.followPoint);
		mgrObject.SetActive(true);
		ui.gameObject.SetActive(true);
		car.uiBase = ui;
		return ui;
	}

	// The race UI as its prefab holds it: every widget it names made, each with the widgets it names in turn.
	static RaceUI_NGUI RaceUIObject()
	{
		GameObject root = new GameObject("RaceUI");
		root.SetActive(false);
		RaceUI_NGUI ui = root.AddComponent<RaceUI_NGUI>();
		Fill(ui);
		return ui;
	}

	static void Fill(Component owner)
	{
		foreach (FieldInfo f in owner.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Type t = f.FieldType;
			if (f.DeclaringType.Assembly != typeof(RaceUI_NGUI).Assembly || f.GetValue(owner) != null || typeof(RaceUIBase).IsAssignableFrom(t)) continue;
			if (t.IsArray && (t.GetElementType() == typeof(GameObject) || typeof(Component).IsAssignableFrom(t.GetElementType())))
			{
				Array items = Array.CreateInstance(t.GetElementType(), 4);
				for (int i = 0; i < items.Length; i++) items.SetValue(Make(t.GetElementType(), f.Name + i), i);
				f.SetValue(owner, items);
			}
			else if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
			{
				f.SetValue(owner, Make(t, f.Name));
			}
		}
	}

	static object Make(Type t, string name)
	{
		GameObject go = new GameObject(name);
		if (t == typeof(GameObject)) return go;
		if (t == typeof(Transform)) return go.transform;
		if (t == typeof(ScreenChange)) go.AddComponent<UITexture>();
		if (t == typeof(RaceUI_LabelWriter)) go.AddComponent<UILabel>();
		if (t == typeof(MiniMap))
		{
			go.SetActive(false);	// the road map, hidden: its texture is art the test has not
			GameObject mapPlane = new GameObject("MapPlane", typeof(MeshRenderer));
			mapPlane.renderer.sharedMaterial = new Material((Material)null);
			mapPlane.transform.parent = go.transform;
		}
		Component c = go.AddComponent(t);
		Fill(c);
		return c;
	}

	// The statuses as RaceManager.Setup chains them, starting from Idle.
	void StartRace()
	{
		mgr.SendMessage("SetupStatus");
		mgr.SwitchStatus(RaceStatus.Idle);
	}

	// ---------------------------------------------------------------- the status chain

	[Fact]
	public void TheRaceCountsDownRacesPausesResumesAndFinishes()
	{
		UI ui = Race<UI>();
		ui.Setup(mgr);
		float start = Time.realtimeSinceStartup;
		StartRace();
		// no mode introduction to wait for: the countdown starts at once and the race's time stands still
		Assert.Equal(RaceStatus.Ready, mgr.raceStatus);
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
	public void APauseInTheCountDownResumesToTheCountDown()
	{
		UI ui = Race<UI>();
		ui.Setup(mgr);
		float start = Time.realtimeSinceStartup;
		StartRace();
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
		mgr.enabled = false;
		RaceRegister me = car.raceRegister;
		RaceRegister a = new RaceRegister(new VehicleInfo(false, "a", "", CarInfoData.RESULT[0][1], null), 0);
		RaceRegister b = new RaceRegister(new VehicleInfo(false, "b", "", CarInfoData.RESULT[0][2], null), 0);
		mgr.allRegisters = new[] { me, a, b };
		mgr.allCars = new WMCar[] { car, null, null };
		typeof(RaceManager).GetField("totalCars", Private).SetValue(mgr, 3);
		me.remainingDistance = 300f;
		a.remainingDistance = 100f;
		b.remainingDistance = 500f;
		mgr.UpdateStandings(true);
		Assert.Equal(new[] { a, me, b }, mgr.allRegisters);
		Assert.Equal(new[] { 0, 1, 2 }, Array.ConvertAll(mgr.allRegisters, r => r.rank));

		// b and then me over the line, a still on the way: the finished first, the faster of them ahead
		b.finished = me.finished = true;
		b.totalTime = 95f;
		me.totalTime = 90f;
		PlayerLoop.Frame();
		mgr.UpdateStandings(false);	// between two updates: as they were
		Assert.Equal(new[] { a, me, b }, mgr.allRegisters);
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
		RaceManager.levelConfig.modeType = 3;	// a coin race
		ui.Setup(mgr);
		float start = Time.realtimeSinceStartup;
		StartRace();
		Assert.Equal("1 /", ui.labelLap.text);
		PlayerLoop.RunUntil(() => Time.realtimeSinceStartup - start > 1.5f, 100);
		Assert.Equal(new[] { false, false, true, false }, Array.ConvertAll(ui.spriteCountDown.numbers, n => n.activeSelf));
		Assert.True(PlayerLoop.RunUntil(() => mgr.raceStatus == RaceStatus.Racing, 100));
		Assert.True(ui.spriteCountDown.numbers[0].activeSelf);	// GO
		mgr.enabled = false;	// the race's own frames move the lap plane, an engine asset

		PlayerLoop.RunUntil(() => Time.time > 1.0f, 100);
		Assert.False(ui.spriteCountDown.gameObject.activeSelf);
		Assert.Matches(@"^1  00:0(0\.9\d|1\.0\d)$", ui.labelTimes[0].text);	// lap 1, about a second
		Assert.Equal("1", ui.labelPosition.text);
		Assert.Equal("/1", ui.labelPositionTotal.text);

		mgr.NewLap(1);
		Assert.Equal("2 /", ui.labelLap.text);
		Assert.Equal(Color.white, ui.labelTimes[0].color);
		Assert.Equal(Color.yellow, ui.labelTimes[1].color);
		Assert.True(ui.labelTimes[1].gameObject.activeSelf);

		car.EatACoin();
		car.EatACoin();
		Assert.True(ui.coinNum.container.activeSelf);
		Assert.Equal("efx_2", ui.coinNum.numbers[0].spriteName);
		Assert.True(PlayerLoop.RunUntil(() => !ui.coinNum.container.activeSelf, 40));	// hidden a second later

		car.NitroCount = 2;
		ui.NitroFire();	// the nitro button
		PlayerLoop.Frame();
		Assert.Equal(1, ui.itemNitro.timeSecond);
		Assert.InRange(ui.itemNitro.progress, 0.9f, 1f);
		ui.NitroFire();	// burning: not fired again
		Assert.Equal(1, car.NitroCount);
	}

	[Fact]
	public void HoldingATurnButtonSteersHarderAndThenDrifts()
	{
		RaceUI_NGUI ui = Race<RaceUI_NGUI>();
		ui.Setup(mgr);
		StartRace();
		PlayerLoop.RunUntil(() => mgr.raceStatus == RaceStatus.Racing, 100);
		mgr.enabled = false;
		RaceUI_ButtonX left = ui.btnTurnLeft;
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
			Assert.True(ui.Turn < steer);	// the longer it is held, the harder left
			steer = ui.Turn;
		}
		Assert.False(ui.Drift);
		left.TestTouch(3, TouchPhase.Stationary, new Vector2(100, 100));
		left.TestTouch(3, TouchPhase.Stationary, new Vector2(100, 100));
		Assert.True(ui.Drift);	// held past the drift time
		Assert.Same(ui, car.sinput);	// what the player's car steers by
		left.TestTouch(3, TouchPhase.Moved, new Vector2(300, 100));	// the finger slides off the button: let go
		Assert.False(ui.Drift);
		Assert.Equal(Color.white, ui.spriteTurnLeft.color);
		Assert.Equal(0f, left.pressTime);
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
		// the tutorial as its prefab holds it
		GameObject tutorialObject = new GameObject("Tutorial");
		tutorialObject.SetActive(false);
		TutorialView view = tutorialObject.AddComponent<TutorialView>();
		Fill(view);
		view.screen.gameObject.AddComponent<BoxCollider>();
		foreach (GameObject hidden in new[] { view.cameraObject, view.turnLeftCollider, view.turnRightCollider, view.btnSelectorCamera })
		{
			hidden.SetActive(false);
		}
		NewerTutorial tutorial = tutorialObject.AddComponent<NewerTutorial>();
		tutorial.ShowHelp(ui);
		tutorialObject.SetActive(true);
		StartRace();
		PlayerLoop.RunUntil(() => mgr.raceStatus == RaceStatus.Racing, 100);
		mgr.enabled = false;
		Assert.False(ui.btnTurnLeft.gameObject.activeSelf);	// the controls wait for their steps
		Assert.False(mgr.levelView.propPointContainer.gameObject.activeSelf);
		Assert.False(view.cameraObject.activeSelf);

		// auto acceleration: three seconds into the race, the race held while it speaks
		float start = Time.realtimeSinceStartup;
		Assert.True(PlayerLoop.RunUntil(() => view.cameraObject.activeSelf, 200));
		Assert.InRange(Time.realtimeSinceStartup - start, 2.9f, 3.1f);
		Assert.True(mgr.IsSuspended());
		Assert.Equal(0f, Time.timeScale);
		Action<GameObject> click = go => UIEventListener.Get(go).onClick(go);
		click(view.screen.gameObject);	// the first click writes the whole sentence
		PlayerLoop.Frame();
		Assert.False(view.turnLeftCollider.activeSelf);
		click(view.screen.gameObject);	// the next hands on: turning, with its buttons shown
		PlayerLoop.Frame();
		Assert.True(view.turnLeftCollider.activeSelf);
		Assert.True(ui.btnTurnLeft.gameObject.activeSelf);
		Assert.Equal(i18n.GetString(607), view.labelCondition.text);
		click(view.screen.gameObject);
		PlayerLoop.Frame();
		click(view.screen.gameObject);	// only a turn button hands this step on
		Assert.True(view.turnLeftCollider.activeSelf);
		click(view.turnLeftCollider);
		Assert.False(view.turnLeftCollider.activeSelf);
		Assert.False(view.cameraObject.activeSelf);
		Assert.False(mgr.IsSuspended());	// the race goes on
		Assert.Equal(1f, Time.timeScale);

		// the camera view, ten seconds on; its button switches the view
		start = Time.realtimeSinceStartup;
		Assert.True(PlayerLoop.RunUntil(() => view.cameraObject.activeSelf, 400));
		Assert.InRange(Time.realtimeSinceStartup - start, 9.9f, 10.1f);
		Assert.True(view.btnSelectorCamera.activeSelf);
		bool behind = mgr.raceCamera.isFrontView;
		click(view.screen.gameObject);
		PlayerLoop.Frame();
		click(view.btnSelectorCamera);
		Assert.NotEqual(behind, mgr.raceCamera.isFrontView);
		Assert.False(mgr.IsSuspended());
	}

	[Fact]
	public void ASuspendedRaceStopsTheTimeWithoutThePauseWindow()
	{
		UI ui = Race<UI>();
		ui.Setup(mgr);
		StartRace();
		PlayerLoop.RunUntil(() => mgr.raceStatus == RaceStatus.Racing, 200);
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
