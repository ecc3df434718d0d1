using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The race's cars, track, props and equipment (raceB). The track, the cars and the effects are scene objects and prefabs
// the engine holds: each test makes them, moves the car itself and plays the engine's trigger and collision messages,
// as nothing is simulated.
public class RaceBTests : RaceScene, IDisposable
{
	// The race UI: records what the race tells it.
	class UI : RaceUIBase
	{
		public readonly List<string> told = new List<string>();
		public override void NewLap(int lap) { told.Add("NewLap " + lap); }
		public override void NextCheckPoint(bool newLap) { told.Add("CheckPoint " + newLap); }
		public override void ShowCoinNum(int total) { told.Add("Coins " + total); }
		public override void ShowCrashNum(int total) { told.Add("Crashes " + total); }
		public override void ShowSuperProp(RaceConst.RandomProperty prop) { told.Add("Super " + prop); }
		public override void ShowDangrous(bool show) { told.Add("Danger " + show); }
	}

	UI ui;

	// A car as its prefab holds it: the model (child 0) with four wheels, two nitro pipes, a light, the body and the collider
	// (on layer 14), each at its place.
	public RaceBTests() : base(new[] { "WheelFL", "WheelFR", "WheelRL", "WheelRR", "Nitro1", "Nitro2", "LightF", "Body", "Collider" },
		new[] { new Vector3(-1, 0, 1.5f), new Vector3(1, 0, 1.5f), new Vector3(-1, 0, -1.5f), new Vector3(1, 0, -1.5f),
			new Vector3(-0.5f, 0.3f, -2), new Vector3(0.5f, 0.3f, -2), new Vector3(0, 0.5f, 2), Vector3.zero, Vector3.zero }, 14) { }

	// A race of the mode on the loop, the player's car made as RaceManager.CreateVehicle makes it (paused).
	void Race(GameConstant.ModeEnum mode, int laps)
	{
		Level((int)mode, laps);
		Scene(true);
		ui = new GameObject("RaceUI").AddComponent<UI>();
		HeroCar(ui);
		car.uiBase = ui;
		ui.Setup(mgr);
	}

	// The level's table data is shared by every test: its laps go back.
	public void Dispose()
	{
		if (level != null) level.laps = levelLaps;
	}

	// Puts the car at the distance along the loop (0 is the start line), facing the way, and runs a frame.
	void DriveTo(float distance)
	{
		float lap = POINTS * SIDE;
		// C#'s % keeps the dividend's sign, so the second % brings negatives into [0, 240): -20
		// becomes 220.
		distance = (distance % lap + lap) % lap;
		// The side the car is on: 230 is side 11, halfway from point 11 back to point 0.
		int from = (int)(distance / SIDE);
		Vector3 a = points[from].transform.position, b = points[(from + 1) % POINTS].transform.position;
		car.transform.position = Vector3.Lerp(a, b, (distance - from * SIDE) / SIDE);
		// Facing along the side, as a car driving forward would.
		car.transform.rotation = Quaternion.LookRotation(b - a);
		PlayerLoop.Frame();
	}

	// ---------------------------------------------------------------- laps and checkpoints

	[Fact]
	public void CrossingTheStartLineCountsALapAndTellsTheRaceUI()
	{
		Race(GameConstant.ModeEnum.rank, 3);
		car.OnResumeGame();
		// Starting 20 m behind the line, the steps end at 228: one crossing at 0, none at 240.
		for (float d = -20f; d < 230f; d += 4f) DriveTo(d);
		Assert.Equal(0, car.raceRegister.lapCount);	// the start line crossed once: the race is on
		Assert.Empty(ui.told);
		// These steps cross 240, the line a lap later, and end at 358.
		for (float d = 230f; d < 360f; d += 4f) DriveTo(d);
		Assert.Equal(1, car.raceRegister.lapCount);
		Assert.Equal(new[] { "NewLap 1", "CheckPoint True" }, ui.told.ToArray());
		// The distance counts from the start line: the last step is at 358.
		Assert.InRange(car.raceRegister.totalDistance, 350f, 362f);
		Assert.True(car.raceRegister.isValid);
		// Every waypoint gives the road and the shoulder 8 m each.
		car.transform.position += car.transform.right * 12f;	// past the road's edge
		PlayerLoop.Frame();
		Assert.False(car.raceRegister.isValid);
	}

	[Fact]
	public void BackingOverTheStartLineTakesTheCrossingBack()
	{
		Race(GameConstant.ModeEnum.rank, 3);
		car.OnResumeGame();
		for (float d = -20f; d < 10f; d += 4f) DriveTo(d);
		// Ends at -10, so the next forward run crosses 0 once more before 240.
		for (float d = 10f; d > -14f; d -= 4f) DriveTo(d);	// backwards over the line
		for (float d = -14f; d < 250f; d += 4f) DriveTo(d);
		// One lap, not two: without the take-back the forward crossing after -14 would count as
		// well.
		Assert.Equal(1, car.raceRegister.lapCount);
		Assert.Single(ui.told, "NewLap 1");
	}

	[Fact]
	public void EachCheckPointLightsTheNextAndAddsTime()
	{
		Race(GameConstant.ModeEnum.time, 1);
		RaceManager.levelConfig.distance = 100;
		GameObject gates = new GameObject("CheckPoints");
		// Made in reverse order: the gate named 0 is the last child yet lights first, so the order
		// goes by name.
		for (int i = 2; i >= 0; i--)
		{
			new GameObject(i.ToString(), typeof(BoxCollider)).transform.parent = gates.transform;
		}
		CheckPointManager checkPoints = gates.AddComponent<CheckPointManager>();
		checkPoints.prefabCheckpoint = new GameObject("CheckPointPlane");
		PlayerLoop.Frame();	// Start
		GameObject[] items = { gates.transform.Find("0").gameObject, gates.transform.Find("1").gameObject, gates.transform.Find("2").gameObject };
		// Layer 28 is the lit gate, 4 the others.
		Assert.Equal(new[] { 28, 4, 4 }, Array.ConvertAll(items, g => g.layer));
		float before = checkPoints.Progress;

		// the car drives through the lit gate: the race tells its UI, and the next gate lights
		car.SendMessage("OnTriggerEnter", items[0].GetComponent<Collider>());
		Assert.Equal(new[] { "CheckPoint False" }, ui.told.ToArray());
		// The gates are moved on by hand after the trigger.
		checkPoints.NextCheckPoint(false);
		checkPoints.NextCheckPointShow();
		Assert.Equal(new[] { 4, 28, 4 }, Array.ConvertAll(items, g => g.layer));
		// One gate adds progressPerLap to Progress; compared to three decimals.
		Assert.Equal(before + checkPoints.progressPerLap, checkPoints.Progress, 3);
		checkPoints.NextCheckPoint(false);
		checkPoints.NextCheckPoint(false);	// past the last gate the first lights again
		Assert.Equal(new[] { 28, 4, 4 }, Array.ConvertAll(items, g => g.layer));
	}

	// ---------------------------------------------------------------- coins

	[Fact]
	public void CoinsCountOneEachAndTwoUnderTheSuperMagnet()
	{
		Race(GameConstant.ModeEnum.coin, 1);
		GameObject coin = new GameObject("Coin", typeof(BoxCollider));
		coin.layer = 13;
		car.SendMessage("OnTriggerEnter", coin.GetComponent<Collider>());
		// A taken coin is hidden; it is shown again below to be taken a second time.
		Assert.False(coin.activeSelf);
		Assert.Equal(1, car.raceRegister.coinCount);
		car.FireMagnet();
		car.FireMagnet();	// a magnet on a magnet: the super magnet
		coin.SetActive(true);
		car.SendMessage("OnTriggerEnter", coin.GetComponent<Collider>());
		// 1 before, plus 2 under the super magnet.
		Assert.Equal(3, car.raceRegister.coinCount);
		// MANGENT is the enum's own spelling. The super magnet is told once, between the two coin
		// counts.
		Assert.Equal(new[] { "Coins 1", "Super MANGENT", "Coins 3" }, ui.told.ToArray());
	}

	// ---------------------------------------------------------------- props

	[Fact]
	public void AStockedNitroFiresFromTheStockAndBurnsForItsTime()
	{
		Race(GameConstant.ModeEnum.rank, 1);
		// Two in stock: a firing spends one.
		car.NitroCount = 2;
		car.stockProp.FireProp();
		Assert.True(car.nitroActive);
		Assert.True(car.nitroFlames[0].activeSelf);
		Assert.Equal(1, car.NitroCount);
		car.stockProp.FireProp();	// still burning: not fired again
		Assert.Equal(1, car.NitroCount);
		Assert.True(PlayerLoop.RunUntil(() => !car.nitroActive, 300));
		// Level's PlayerLoop.Reset starts the clock at zero, so Time.time is the burn; 0.05 allows
		// one frame of a thirtieth of a second.
		Assert.InRange(Time.time, car.stockProp.duration, car.stockProp.duration + 0.05f);
		Assert.False(car.nitroFlames[0].activeSelf);
		Assert.Equal(1, car.raceRegister.nitroUseCount);	// the nitros used this race
	}

	[Fact]
	public void TheSuperSprintMakesTheCarUnstoppableForItsTime()
	{
		Race(GameConstant.ModeEnum.impact, 1);
		int power = car.carCrashPower;
		car.SuperSprintCount = 1;
		car.sprintStockProp.FireProp();
		// Crash power 3 and body layer 26 while sprinting; both go back when it ends.
		Assert.Equal(3, car.carCrashPower);
		Assert.Equal(26, car.bodyObj.layer);
		Assert.True(car.nitroActive);
		Assert.True(PlayerLoop.RunUntil(() => car.carCrashPower != 3, 400));
		Assert.InRange(Time.time, car.sprintStockProp.duration, car.sprintStockProp.duration + 0.05f);
		Assert.Equal(power, car.carCrashPower);
		// 14 is the collider layer the constructor gives.
		Assert.Equal(14, car.bodyObj.layer);
		Assert.False(car.nitroActive);
		car.sprintStockProp.FireProp();	// none left
		Assert.Equal(power, car.carCrashPower);
		Assert.Equal(1, car.raceRegister.dashUseCount);
	}

	[Fact]
	public void TheMagnetIsOnForItsTime()
	{
		Race(GameConstant.ModeEnum.coin, 1);
		car.MagnetCount = 1;
		car.magnetStockProp.FireProp();
		Assert.True(car.isMagnetActive);
		Assert.Equal(0, car.MagnetCount);
		Assert.True(PlayerLoop.RunUntil(() => !car.isMagnetActive, 600));
		Assert.InRange(Time.time, car.magnetStockProp.duration, car.magnetStockProp.duration + 0.05f);
		Assert.Equal(1, car.raceRegister.magnetUseCount);
	}

	[Fact]
	public void AShadowMakesARivalAGhostUntilItsTimeEnds()
	{
		Race(GameConstant.ModeEnum.rank, 1);
		WMCar_3 rival = CarObject("Rival").AddComponent<WMCar_3>();
		MaterialFactory.SetupForRace(rival, null);
		rival.Setup(1, new VehicleInfo(false, "rival", "", CarInfoData.RESULT[0][1], null), mgr, true);
		Material[] paint = rival.carRoot.renderer.sharedMaterials;
		rival.FixupARandomProperty(1);	// the random roll gave the shadow
		Assert.Equal(mgr.matCarGhost, rival.carRoot.renderer.sharedMaterials[0]);
		Assert.Equal(31, rival.bodyObj.layer);
		Assert.True(PlayerLoop.RunUntil(() => rival.randomProp == null, 300));
		// The shadow lasts five seconds from the clock's zero.
		Assert.InRange(Time.time, 5f, 5.2f);
		// Compared element by element: the rival's own materials are back in place of the ghost's.
		Assert.Equal(paint, rival.carRoot.renderer.sharedMaterials);
		Assert.Equal(14, rival.bodyObj.layer);
		Assert.False(rival.hasRandomProp);
	}

	[Fact]
	public void ANitroBoxOnTheRoadFiresANitroAndComesBack()
	{
		Race(GameConstant.ModeEnum.rank, 1);
		GameObject boxes = new GameObject("Props");
		// Kept inactive so PropPointManager's Awake waits until its prefabs are set.
		boxes.SetActive(false);
		new GameObject("Box").AddComponent<PropPointItem>().transform.parent = boxes.transform;
		res.propPointContainer = boxes.AddComponent<PropPointManager>();
		GameObject nitroBox = new GameObject("NitroBox", typeof(BoxCollider));
		nitroBox.layer = 12;
		nitroBox.tag = "PropNitro";
		res.propPointContainer.prefabProperties = new[] { nitroBox, new GameObject("RandomBox") };
		boxes.SetActive(true);	// Awake: the boxes are put where the points are
		GameObject box = boxes.transform.GetChild(0).gameObject;
		PlayerLoop.RunUntil(() => Time.time > 1.1f, 100);
		car.OnResumeGame();
		car.SendMessage("OnTriggerEnter", box.GetComponent<Collider>());
		Assert.True(car.nitroActive);
		Assert.IsType<Prop_Nitro>(car.randomProp);
		Assert.False(box.activeSelf);
		Assert.True(PlayerLoop.RunUntil(() => !car.nitroActive, 100));
		Assert.Null(car.randomProp);
		Assert.True(PlayerLoop.RunUntil(() => box.activeSelf, 200));	// back after the refresh time
	}

	// ---------------------------------------------------------------- equipment

	// In survival a traffic car coming the other way is hit head-on at speed: the hit slows the car and is struck back.
	void HitHeadOnByTraffic()
	{
		PlayerLoop.RunUntil(() => Time.realtimeSinceStartup > 3.5f, 200);	// a player's strike waits 3 s after the last
		TCar traffic = CarObject("Traffic").AddComponent<TCar>();
		traffic.Setup(2, mgr, TrafficManager.engineDatas[2], new TrafficInfo(1, 200, 100, 5, false));
		traffic.transform.position = new Vector3(0, 0, 5);
		// Facing -z, toward the player's car moving along +z: head-on.
		traffic.transform.rotation = Quaternion.LookRotation(Vector3.back);
		GameObject trafficBody = traffic.transform.GetChild(0).Find("Collider").gameObject;
		trafficBody.layer = 16;
		// The trigger comes first, so the car knows the traffic car before the collision.
		car.SendMessage("OnTriggerEnter", trafficBody.GetComponent<Collider>());	// into the traffic car's zone
		car.carRigidbody.velocity = new Vector3(0, 0, 120);
		PlayerLoop.Frame();
		Collision hit = new Collision();
		hit.contacts = new[] { new ContactPoint { thisCollider = car.bodyObj.GetComponent<Collider>(), otherCollider = trafficBody.GetComponent<Collider>() } };
		car.SendMessage("OnCollisionEnter", hit);
		car.carRigidbody.velocity = Vector3.zero;
		// At most 30 frames for the crash to reach the UI.
		PlayerLoop.RunUntil(() => ui.told.Contains("Crashes 1"), 30);
	}

	[Fact]
	public void InSurvivalATrafficCarsHitShowsTheDangerAndCostsALife()
	{
		Race(GameConstant.ModeEnum.survivor, 1);
		// the survival level's own config keeps the road's traffic, on two lanes (a narrow road)
		RaceManager.levelConfig = RaceConfig.GetLevelConfig(LevelInfoModel.GetLevelInfoById(7));
		GameObject traffic = new GameObject("Traffic");
		// Inactive until SetupTraffic; the assert below shows SetupTraffic activates it.
		traffic.SetActive(false);
		res.traffic = traffic.AddComponent<TrafficManager>();
		mgr.SendMessage("SetupTraffic");
		Assert.Same(res.traffic, mgr.traffic);
		Assert.True(traffic.activeSelf);
		Assert.Equal(2, mgr.traffic.trafficLines.Length);
		int lives = car.raceRegister.lives;
		HitHeadOnByTraffic();
		Assert.Equal(new[] { "Crashes 1", "Danger True" }, ui.told.ToArray());
		// The life goes later than the hit, within 400 frames, and the danger is hidden last.
		Assert.True(PlayerLoop.RunUntil(() => car.raceRegister.lives < lives, 400));
		Assert.Equal(lives - 1, car.raceRegister.lives);
		Assert.Equal("Danger False", ui.told[ui.told.Count - 1]);
	}

	[Fact]
	public void AShieldAboveLevelThreeTakesTheHitWithItsAnimation()
	{
		Race(GameConstant.ModeEnum.survivor, 1);
		// 4: the lowest level above three.
		car.raceRegister.shieldlevel = 4;
		int lives = car.raceRegister.lives;
		GameObject shield = car.carBody.Find("shieldPlane(Clone)").gameObject;
		ParticleEmitter shine = shield.GetComponentInChildren<ParticleEmitter>();
		// Off first, so the shield's break is seen when it turns on.
		shine.emit = false;
		HitHeadOnByTraffic();
		Assert.True(car.transform.Find("shieldMask(Clone)").gameObject.activeSelf);
		Assert.DoesNotContain("Danger True", ui.told);
		Assert.True(PlayerLoop.RunUntil(() => shine.emit, 400));	// the shield breaks the hit
		Assert.Equal(lives - 1, car.raceRegister.lives);
		Assert.True(PlayerLoop.RunUntil(() => !shine.emit, 400));
		Assert.True(shield.activeSelf);	// a shield still wide enough stays up
	}
}
