using UnityEngine;
using Xunit;

public class StartTests
{
	// As the first scene loads Welcome: its AudioSource is set before Awake runs.
	static Welcome LoadWelcome()
	{
		// Static loop state from earlier tests is cleared so that Time.time and the loaded level
		// start fresh.
		PlayerLoop.Reset();
		var go = new GameObject("Welcome");
		// The object stays inactive until the sound is set, so Awake already finds its
		// AudioSource.
		go.SetActive(false);
		Welcome welcome = go.AddComponent<Welcome>();
		welcome.sound = go.AddComponent<AudioSource>();
		go.SetActive(true);
		return welcome;
	}

	[Fact]
	public void WelcomeWorksOutTheScreenScaleAndAsksForThePreloadSceneAfterItsWait()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetString("count_coin", "1234");
		PlayerPrefs.SetInt("main_car_id", 3);
		// a new launch, so that the preload is the first to load the player's data
		DataATests.Launch(nameof(StartTheGame), typeof(StartTests));
	}

	static void StartTheGame()
	{
		Welcome welcome = LoadWelcome();

		// For the whole first second no level has been requested yet; the request comes only after
		// the wait.
		PlayerLoop.RunUntil(() => Time.time >= 1.0f, 100);
		Assert.Equal("", Application.loadedLevelName);
		Assert.True(PlayerLoop.RunUntil(() => Application.loadedLevelName != "", 10));
		Assert.Equal("PreloadScene", Application.loadedLevelName);
		Assert.True(welcome.sound.enabled);
		// 800x480 is narrower than the 960x540 layout: the width is scaled down, the height kept.
		Assert.Equal(540f * 800f / (960f * 480f), Constant.xScale, 4);
		// Only x is scaled: 540 * 800 / (960 * 480) = 0.9375, and y stays 1.
		Assert.Equal(1f, Constant.yScale);
		Assert.Equal(Constant.xScale, Constant.yScaleInverse);

		// the preload scene loads the kept data and asks for the common scene with the main menu
		PlayerLoop.Reset();
		new GameObject("Preload").AddComponent<Preload>();
		Assert.True(PlayerLoop.RunUntil(() => Application.loadedLevelName != "", 10));
		Assert.Equal(SceneConstant.COMMON_SCENE, Application.loadedLevelName);
		Assert.Equal((int)SceneConstant.SceneIndex.LOAD, SceneConstant.sceneIndex);
		Assert.Equal(1234, GameSettings.CountCoin);
		Assert.Equal(3, GameSettings.MAIN_CAR_ID);
	}

	[Fact]
	public void WelcomeTurnsItsSoundOffWhenTheSoundSwitchIsOff()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("sound_switch", 0);
		Assert.False(LoadWelcome().sound.enabled);
	}

	[Fact]
	public void OnTheChinaMobileRouteWelcomeFollowsTheBillingMusicSwitch()
	{
		PlayerPrefs.DeleteAll();
		int route = Payment.m_curPayRouteID;
		try
		{
			// This route and CmBillingAndroid are shared static state, so the finally block puts
			// both back for the tests that run later.
			Payment.m_curPayRouteID = 14;
			CmBillingAndroid.Instance.musicEnabled = false;
			LoadWelcome();
			Assert.Equal(0, GameSettings.soundEffectSwitch);
			Assert.Equal(0, GameSettings.musicSwitch);
			Assert.Equal(0f, NGUITools.soundVolume);
		}
		finally
		{
			Payment.m_curPayRouteID = route;
			CmBillingAndroid.Instance.musicEnabled = true;
			NGUITools.soundVolume = 1f;
		}
	}

	[Fact]
	public void TheAdaptersFitTheCameraAndTheUIToTheScreenWelcomeMeasured()
	{
		PlayerPrefs.DeleteAll();
		LoadWelcome();
		var camera = new GameObject("Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<AdapterScript>();
		var widget = new GameObject("widget");
		// xScale is 0.9375, so x = 100 * 0.9375 = 93.75; y and z are left as they are.
		widget.transform.localPosition = new Vector3(100f, 50f, 3f);
		widget.AddComponent<AdapterAloneScript>();
		PlayerLoop.Frame();
		Assert.Equal(16f / 9f, camera.camera.aspect);
		// 800x480: narrower than the layout, so only x moves in
		Assert.Equal(new Vector3(93.75f, 50f, 3f), widget.transform.localPosition);
	}
}
