using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;

// The race scene the race tests build by hand, as RaceManager.Setup would have it (Setup itself instantiates prefabs the
// stand-in does not hold): the level, the manager with the prefabs it names, a loop of waypoints as the way, the race
// resource, the camera, the sound and the player's car. Each test class names the parts its cars are made of.
public abstract class RaceScene
{
	/// <summary>
	/// For the manager's private fields and LoopWay's private method.
	/// </summary>
	const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

	/// <summary>
	/// A lap is 12 × 20 = 240 m.
	/// </summary>
	protected const int POINTS = 12;
	protected const float SIDE = 20f;

	readonly string[] carParts;
	readonly Vector3[] carPartsAt;
	readonly int colliderLayer;

	protected LevelInfo level;
	protected int levelLaps;	// the level's own laps, before the race's
	protected RaceManager mgr;
	protected RaceResource res;
	protected WMCar_4 car;
	protected WayPointItem[] points;

	// The cars' parts (the collider among them, on the layer given), each at its place in partsAt (or at the model's centre).
	protected RaceScene(string[] parts, Vector3[] partsAt = null, int colliderLayer = 0)
	{
		carParts = parts;
		carPartsAt = partsAt;
		this.colliderLayer = colliderLayer;
	}

	static GameObject Prefab(string name, params Type[] childComponents)
	{
		GameObject go = new GameObject(name);
		new GameObject(name + "Child", childComponents).transform.parent = go.transform;
		return go;
	}

	// A car as its prefab holds it: the model (child 0) with the parts, and the shadow.
	protected GameObject CarObject(string name)
	{
		GameObject root = new GameObject(name);
		GameObject model = new GameObject("Model");
		model.transform.parent = root.transform;
		for (int i = 0; i < carParts.Length; i++)
		{
			GameObject part = new GameObject(carParts[i], typeof(MeshRenderer));
			part.transform.parent = model.transform;
			// Without partsAt every part stays at the model's centre.
			if (carPartsAt != null) part.transform.localPosition = carPartsAt[i];
			// Each part's bounds are 2 × 1.2 × 4 m.
			part.renderer.bounds = new Bounds { size = new Vector3(2f, 1.2f, 4f) };
			part.renderer.sharedMaterials = new Material[] { new Material((Material)null) };
		}
		GameObject collider = model.transform.Find("Collider").gameObject;
		collider.AddComponent<BoxCollider>();
		collider.layer = colliderLayer;
		new GameObject("Shadow").transform.parent = root.transform;
		return root;
	}

	// A loop of twelve waypoints 20 m apart, each facing the way the cars arrive at it.
	static WayPointItem[] Track()
	{
		WayPointItem[] items = new WayPointItem[POINTS];
		Vector3[] at = new Vector3[POINTS];
		// Radius for a chord of SIDE between neighbours: 20 / (2 sin 15°) ≈ 38.6 m.
		float radius = SIDE / (2f * Mathf.Sin(Mathf.PI / POINTS));
		for (int i = 0; i < POINTS; i++)
		{
			// Point 0 is at (0, 0, -38.6) and point 3 at (38.6, 0, 0).
			at[i] = new Vector3(radius * Mathf.Sin(2f * Mathf.PI * i / POINTS), 0, -radius * Mathf.Cos(2f * Mathf.PI * i / POINTS));
		}
		for (int i = 0; i < POINTS; i++)
		{
			GameObject go = new GameObject(i.ToString());
			go.transform.position = at[i];
			// Facing from the point before; point 0 faces from point 11, closing the loop.
			go.transform.rotation = Quaternion.LookRotation(at[i] - at[(i + POINTS - 1) % POINTS]);
			items[i] = go.AddComponent<WayPointItem>();
			items[i].transform = go.transform;
			items[i].roadWidth = items[i].shoulderWidth = 8f;
		}
		return items;
	}

	// The frames, the prefs and the settings afresh; the first level the race's, with its laps, in the mode.
	protected void Level(int mode, int laps)
	{
		PlayerLoop.Reset();
		PlayerPrefs.DeleteAll();
		GameSettings.LoadData();
		level = LevelInfoData.listLevelInfo[0][0];
		// Kept before the race's laps overwrite it, for Dispose to put back: the level data is
		// shared across tests.
		levelLaps = level.laps;
		LevelInfoModel.CurrentLevel = level;
		level.laps = laps;
		RaceManager.levelConfig = new RaceConfig(level, mode, 0, 0, 0, "S01", RaceConst.RoadDirection.Positive, new VehicleInfo[0], 0, 0, 0);
	}

	// The manager with the prefabs it names, the loop as its way, the race resource, the camera (on an inactive object with
	// the components given) and the sound. Awake: the manager's object active and the manager disabled; else the object
	// inactive until the test wakes it.
	protected void Scene(bool awake, params Type[] cameraComponents)
	{
		GameObject mgrObject = new GameObject("RaceManager");
		mgrObject.SetActive(awake);
		mgr = mgrObject.AddComponent<RaceManager>();
		// Disabled, so the frames the tests run give it no Start or Update.
		if (awake) mgr.enabled = false;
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

		// the lap-plane prefabs the RaceWay constructor loads are engine assets: the loop is built from its waypoints alone
		points = Track();
		// No constructor runs, so every field starts zero or null: the ones
		// InitWaypointInformation needs are set by hand first.
		LoopWay way = (LoopWay)RuntimeHelpers.GetUninitializedObject(typeof(LoopWay));
		way.mWaypoints = points;
		way.pointCount = POINTS;
		way.watchCarWaypoint = -1;
		way.lookBackWaypoint = 0;
		typeof(LoopWay).GetMethod("InitWaypointInformation", Private).Invoke(way, null);
		SetPrivate("way", way);

		GameObject resObject = new GameObject("RaceResource");
		resObject.SetActive(false);
		res = resObject.AddComponent<RaceResource>();
		SetPrivate("raceResource", res);
		GameObject camera = new GameObject("Camera", cameraComponents);
		camera.SetActive(false);
		mgr.raceCamera = camera.AddComponent<CarCamera>();
		mgr.raceSound = new GameObject("Sound").AddComponent<SoundController>();
		// One clip per sound type, loaded by index.
		mgr.raceSound.raceSounds = new AudioClip[(int)SoundController.SoundType.AUDIO_COUNT];
		for (int i = 0; i < mgr.raceSound.raceSounds.Length; i++)
		{
			mgr.raceSound.raceSounds[i] = Resources.Load<AudioClip>("Sounds/race_" + i);
		}
	}

	// The race UI the manager's, and the player's car made as RaceManager.CreateVehicle makes it (paused).
	protected void HeroCar(RaceUIBase ui)
	{
		mgr.raceUI = ui;
		car = CarObject("Player").AddComponent<WMCar_4>();
		MaterialFactory.SetupForRace(car, null);
		car.Setup(0, new VehicleInfo(true, "hero", "", CarInfoData.RESULT[0][0], null), mgr, false);
		// Paused as CreateVehicle leaves it; a test resumes it with OnResumeGame.
		car.OnPauseGame();
		mgr.heroCar = car;
	}

	// One of the manager's private fields.
	protected void SetPrivate(string field, object value)
	{
		typeof(RaceManager).GetField(field, Private).SetValue(mgr, value);
	}
}
