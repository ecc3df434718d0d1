/*
 * Builds each of the game's NGUI widgets on an inactive GameObject, fills the fields a prefab
 * would hold, activates it, then calls it and checks its text, colours, sizes and positions. Time
 * moves only through PlayerLoop: Frame runs one frame, while RunSeconds and RunUntil run many, so
 * tweens, fades and deferred removals are checked at chosen moments. Each test starts with Clean,
 * which resets the loop, the saved prefs and the screen scale held in Constant, so values left by
 * one test cannot change another's numbers. The inactive-then-activate order in Make is what lets
 * Awake see the fields already set.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static SceneParts;

// The game's own NGUI widgets, built as their prefabs hold them and used as the screens use them.
public class WidgetTests
{
	/// <summary>
	/// Clean must run first in every test that lays out or moves widgets, because the scale factors
	/// are static and another test may have left a measured screen scale there.
	/// </summary>
	static void Clean()
	{
		PlayerLoop.Reset();
		PlayerPrefs.DeleteAll();
		// With all three factors at 1, the sizes and positions asserted below are plain layout
		// units and are not scaled to a screen.
		Constant.xScale = Constant.yScale = Constant.yScaleInverse = 1f;
	}

	// A widget on its own object, made inactive first so the fields are set before Awake, as a prefab's are.
	static T Make<T>(string name) where T : MonoBehaviour
	{
		// The object is returned still inactive, so the caller must set the fields and then call
		// SetActive(true), or Awake and OnEnable run with the fields empty.
		var go = new GameObject(name);
		go.SetActive(false);
		T widget = go.AddComponent<T>();
		return widget;
	}

	/// <summary>
	/// AddWidget puts the new widget on a child object of the parent, so several labels can hang
	/// under one widget.
	/// </summary>
	static UILabel Label(Component parent) { return NGUITools.AddWidget<UILabel>(parent.gameObject); }

	static UISprite Sprite(Component parent) { return NGUITools.AddWidget<UISprite>(parent.gameObject); }

	/// <summary>
	/// The predicate is never true, so the loop runs the whole frame count. The count is rounded
	/// up, so the simulated time is never shorter than asked.
	/// </summary>
	static void RunSeconds(float seconds) { PlayerLoop.RunUntil(() => false, Mathf.CeilToInt(seconds / PlayerLoop.frameTime)); }

	// ---------------------------------------------------------------- buttons

	[Fact]
	public void LabelButtonShowsItsTextAndHandsTheClickOnUntilItIsDisabled()
	{
		Clean();
		LabelButtonWidget button = Make<LabelButtonWidget>("BtnContinue");
		button.label = Label(button);
		button.label.color = Color.white;
		button.gameObject.SetActive(true);
		int clicks = 0;
		// The label comes from i18n by number, and the test compares it against the same lookup,
		// so it passes in any language.
		button.SetLabel(257);
		button.SetDelegate(go => clicks++);
		Assert.Equal(i18n.GetString(257), button.label.text);
		Click(button);
		Assert.Equal(1, clicks);

		// a locked car greys its buttons out and they stop answering
		button.Disabled();
		// Disabling clears the click listener, and the grey colour shows the plain Disabled() also
		// changes the look.
		Assert.Null(UIEventListener.Get(button.gameObject).onClick);
		Assert.Equal(Color.gray, button.label.color);
		button.Enabled();
		Assert.Equal(Color.white, button.label.color);
		Click(button);
		Assert.Equal(2, clicks);

		// while the result counts up its buttons only stop answering, their look stays
		button.Disabled(false);
		Assert.Null(UIEventListener.Get(button.gameObject).onClick);
		Assert.Equal(Color.white, button.label.color);
		button.Enabled(false);
		Click(button);
		Assert.Equal(3, clicks);

		// once removed it is no longer visible
		Assert.True(button.visible);
		button.Remove();
		// visible is read only after a frame has run, so Remove's effect is checked once the loop
		// has moved on.
		PlayerLoop.Frame();
		Assert.False(button.visible);
	}

	[Fact]
	public void MarkButtonShowsItsMarkOnlyForACountAndAPriceButtonShowsTheCurrencyOfItsBuyInfo()
	{
		Clean();
		IconButtonWidget button = Make<IconButtonWidget>("BtnCharge");
		button.label = Label(button);
		button.labelSub = Label(button);
		button.mark = NGUITools.AddChild(button.gameObject);
		button.markValue = Label(button.mark.transform);
		button.currencyIcon = Sprite(button);
		button.priceLabel = Label(button);
		button.gameObject.SetActive(true);

		// A positive count shows the mark with the number as text. A count of 0 hides it in the
		// same way RemoveMark does.
		button.SetMarkValue(3);
		Assert.True(button.mark.activeSelf);
		Assert.Equal("3", button.markValue.text);
		button.RemoveMark();
		Assert.False(button.mark.activeSelf);
		button.SetMarkValue(0);
		Assert.False(button.mark.activeSelf);

		// The "DIA" currency shows the item_diamond sprite, and the price argument 12 becomes the
		// label text unchanged.
		button.ShowCurrencyContent(new BuyInfo(900, "test", "DIA", 12, "n2o", 1, 10, null));
		Assert.True(button.currencyIcon.gameObject.activeSelf);
		Assert.Equal("item_diamond", button.currencyIcon.spriteName);
		Assert.Equal("12", button.priceLabel.text);
		// real money has no icon: the price carries the currency sign
		button.ShowCurrencyContent(new BuyInfo(901, "test", "RMB", 6, "diamond", 0, 60, null));
		Assert.False(button.currencyIcon.gameObject.activeSelf);
		Assert.Equal(i18n.GetString(499) + "6", button.priceLabel.text);
		// nothing to buy: no price
		button.ShowCurrencyContent(-1);
		Assert.Equal("", button.priceLabel.text);
	}

	[Fact]
	public void SwitchButtonShowsOneStateAndEachClickFlipsItAndCallsThatStatesHandler()
	{
		Clean();
		SwitchButtonWidget music = Make<SwitchButtonWidget>("MusicSwitch");
		music.labelTitle = Label(music);
		music.labelState = Label(music);
		music.gameObject.SetActive(true);
		string last = null;
		// as the setting screen sets up the music switch from a saved "off"
		music.InitLabel(i18n.GetString(351), "ON", "OFF");
		music.InitDelegate(go => last = "on", go => last = "off");
		music.TurnOff();
		Assert.Equal("OFF", music.labelState.text);
		Assert.Equal(i18n.GetString(351), music.labelTitle.text);

		// Each click flips the state and runs the handler of the state it flips to: off goes to on
		// and calls the first handler, then back to off and calls the second.
		Click(music);
		Assert.Equal("ON", music.labelState.text);
		Assert.Equal("on", last);
		Click(music);
		Assert.Equal("OFF", music.labelState.text);
		Assert.Equal("off", last);

		// a phone without gravity sensor: the control switch cannot be flipped
		music.Disabled();
		Assert.Null(UIEventListener.Get(music.gameObject).onClick);
	}

	// ---------------------------------------------------------------- moving in and out

	[Fact]
	public void SwitchWidgetMovesOutToItsFromPlaceAndBackInOverItsMoveTime()
	{
		Clean();
		SwitchWidget bar = Make<SwitchWidget>("TitleBar");
		bar.from = new Vector3(0, 300, 0);
		bar.to = Vector3.zero;
		bar.gameObject.SetActive(true);
		// A frame has to run before offset is read. With from at (0,300,0) and to at zero, it
		// reads (0,300,0).
		PlayerLoop.Frame();
		Assert.Equal(new Vector3(0, 300, 0), bar.offset);

		bar.Out();
		// Half of moveInCost must leave y strictly between 0 and 300, which shows the move is
		// gradual and not a jump.
		RunSeconds(bar.moveInCost / 2);
		float y = bar.transform.localPosition.y;
		Assert.True(y > 0 && y < 300, "half way out: " + y);
		// By now 1.5 times moveInCost has passed, so the bar has come to rest at the from place,
		// to three decimals.
		RunSeconds(bar.moveInCost);
		Assert.Equal(300f, bar.transform.localPosition.y, 3);
		bar.In();
		RunSeconds(bar.moveInCost + 0.1f);
		Assert.Equal(0f, bar.transform.localPosition.y, 3);

		// leaving for the garage the level detail goes out to the left instead
		bar.UpdateMoveInPos = new Vector3(-1000, 0, 0);
		RunSeconds(bar.moveInCost + 0.1f);
		Assert.Equal(-1000f, bar.transform.localPosition.x, 3);
		Assert.Equal(new Vector3(-1000, 0, 0), bar.vectorFrom);
	}

	[Fact]
	public void AnOpeningSwitchWidgetStartsOutsideAndComesIn()
	{
		Clean();
		SwitchWidget view = Make<SwitchWidget>("ViewCarPaint");
		// With switchType true the widget starts at from. One frame after activation x is still
		// above 500, so it began near 1000 and slides towards 20.
		view.switchType = true;
		view.from = new Vector3(1000, 0, 0);
		view.to = new Vector3(20, 0, 0);
		view.gameObject.SetActive(true);
		PlayerLoop.Frame();
		Assert.True(view.transform.localPosition.x > 500f);
		RunSeconds(view.moveInCost + 0.1f);
		Assert.Equal(20f, view.transform.localPosition.x, 3);
	}

	[Fact]
	public void SwitchScaleWidgetGrowsInAndShrinksOutTowardsItsHidePlaceUnlessDisabled()
	{
		Clean();
		SwitchScaleWidget window = Make<SwitchScaleWidget>("Window");
		// The scale set before activation is the size it grows to: one frame in, x is below 2, and
		// after duration it is back at 2.
		window.transform.localScale = new Vector3(2, 2, 1);
		window.gameObject.SetActive(true);
		PlayerLoop.Frame();
		Assert.True(window.transform.localScale.x < 2f);
		RunSeconds(window.duration + 0.1f);
		Assert.Equal(2f, window.transform.localScale.x, 3);

		// Out shrinks the scale to 0 and also moves the window to vectorHidePosition.
		window.vectorHidePosition = new Vector3(300, 200, 0);
		window.Out();
		RunSeconds(window.duration + 0.1f);
		Assert.Equal(0f, window.transform.localScale.x, 3);
		Assert.Equal(new Vector3(300, 200, 0), window.transform.localPosition);

		// a dialog opened while the race is paused does not scale
		SwitchScaleWidget paused = Make<SwitchScaleWidget>("Paused");
		// IsEnable is set before activation, so neither opening nor Out changes the scale from
		// one.
		paused.IsEnable = false;
		paused.gameObject.SetActive(true);
		PlayerLoop.Frame();
		paused.Out();
		RunSeconds(paused.duration + 0.1f);
		Assert.Equal(Vector3.one, paused.transform.localScale);
	}

	// ---------------------------------------------------------------- progress

	static T Progress<T>() where T : ProgressContinuousWidget
	{
		T bar = Make<T>("Progress");
		bar.labelItem = Label(bar);
		bar.labelValue = Label(bar);
		bar.spriteBar = Sprite(bar);
		bar.gameObject.SetActive(true);
		return bar;
	}

	[Fact]
	public void AssistantProgressShowsTheBaseTimePlusTheAssistantsAndFillsAgainstTheTopLevel()
	{
		Clean();
		AssistantUpgradeProgressWidget n2o = Progress<AssistantUpgradeProgressWidget>();
		n2o.sprite_item = Sprite(n2o);
		n2o.Init("item_n2o", "N2O", 2f);
		Assert.Equal("N2O", n2o.labelItem.text);
		Assert.Equal("item_n2o", n2o.sprite_item.spriteName);

		// The label shows the sum 3 + 1 in the given format. The bar fills against 3 + 2, using
		// the 2 from Init, and its full width is 160, as the next check shows.
		n2o.SetValue(1f, 3f, "{0:F1}s");
		Assert.Equal("4.0s", n2o.labelValue.text);
		Assert.Equal(128, n2o.spriteBar.width);	// 160 * (3 + 1) / (3 + 2)
		// Here 3 + 5 = 8 is past 3 + 2 = 5, so the width is capped at the full 160.
		n2o.SetValue(5f, 3f, "{0:F1}s");	// past the top level the bar stays full
		Assert.Equal(160, n2o.spriteBar.width);
		// The two-argument overload formats the value alone, with no base added.
		n2o.SetValue(0.4f, "+{0:F1}%");
		Assert.Equal("+0.4%", n2o.labelValue.text);
	}

	[Fact]
	public void CarProgressTakesTheLengthTheGarageWorksOutAndShowsWholeNumbers()
	{
		Clean();
		ProgressContinuousWidget speed = Progress<ProgressContinuousWidget>();
		speed.Init("Speed", 300f);
		// ResetLength makes 240 fill a bar 128 wide, in place of the 300 given to Init.
		speed.ResetLength(240f, 128);
		// 239.6 / 240 × 128 ≈ 127.8 rounds to 128, and the label rounds 239.6 to the whole number
		// 240.
		speed.SetValue(239.6f);
		Assert.Equal(128, speed.spriteBar.width);
		Assert.Equal("240", speed.labelValue.text);
	}

	[Fact]
	public void DisperseProgressLaysOutOneSegmentPerLevelAndLightsTheLevelsReached()
	{
		Clean();
		ProgressDisperseWidget crash = Make<ProgressDisperseWidget>("Crash");
		crash.labelItem = Label(crash);
		crash.segmentRoot = NGUITools.AddChild(crash.gameObject);
		crash.gameObject.SetActive(true);
		crash.Init("Crash");

		crash.ResetLayout(4, 2, 160, 0.3f, 4);
		UISprite[] segments = crash.segmentRoot.GetComponentsInChildren<UISprite>();
		Assert.Equal(4, segments.Length);
		Assert.Equal(38, segments[0].width);	// (160 - 3 * 2) / 4
		// Each segment takes its width plus one gap, 38 + 2 = 40, so the fourth starts at 3 × 40 =
		// 120.
		Assert.Equal(120f, segments[3].transform.localPosition.x);
		crash.SetValue(2);
		// The first two segments, the levels reached, are at alpha 1, and the rest are dimmed to
		// 0.3.
		Assert.Equal(new[] { 1f, 1f, 0.3f, 0.3f }, segments.Select(s => s.alpha).ToArray());

		// a car with few levels still gets its minimum share of the bar
		crash.ResetLayout(1, 2, 160, 0.3f, 6);
		// A frame runs before counting, so only the new layout's segments are found.
		PlayerLoop.Frame();
		segments = crash.segmentRoot.GetComponentsInChildren<UISprite>();
		Assert.Single(segments);
		Assert.Equal(48, segments[0].width);	// 160 * 0.3
	}

	[Fact]
	public void UpgradeItemLightsTheLevelsReachedAndHidesItsButtonAtTheTop()
	{
		Clean();
		ItemUpgradeWidget item = Make<ItemUpgradeWidget>("Maxspeed");
		item.labelTitle = Label(item);
		item.labelDesc = Label(item);
		item.labelValue = Label(item);
		item.labelExtra = Label(item);
		item.cellRoot = NGUITools.AddChild(item.gameObject);
		// The upgrade button is parented under the item, and both objects stay inactive until
		// their fields are set.
		item.mUpgradeButton = Make<IconButtonWidget>("BtnUpgrade");
		item.mUpgradeButton.transform.parent = item.transform;
		item.mUpgradeButton.currencyIcon = Sprite(item.mUpgradeButton);
		item.mUpgradeButton.priceLabel = Label(item.mUpgradeButton);
		item.gameObject.SetActive(true);
		item.mUpgradeButton.gameObject.SetActive(true);
		bool clicked = false;
		item.Init("Speed", "faster", go => clicked = true);
		item.ResetLayout(5, -2, 174);

		// Two of the five cells are lit, and the extra value is shown with a leading plus sign.
		item.UpdateValue(2, "180", "12", -1);
		UISprite[] cells = item.cellRoot.GetComponentsInChildren<UISprite>();
		Assert.Equal(5, cells.Length);
		Assert.Equal(2, cells.Count(c => c.alpha == 1f));
		Assert.Equal("180", item.labelValue.text);
		Assert.Equal("+12", item.labelExtra.text);
		// The handler given to Init is reached by calling the delegate stored on carUpgradeButton
		// directly, without simulating a click.
		item.carUpgradeButton.mActionDelegate(item.carUpgradeButton.gameObject);
		Assert.True(clicked);

		// the top as CarInfo hands it: the last of the five levels (4), with no buy and no next value
		item.UpdateValue(4, "228", "-1", -1);
		// An extra of "-1" leaves the extra label empty and hides the upgrade button.
		Assert.Equal("", item.labelExtra.text);
		Assert.False(item.mUpgradeButton.gameObject.activeSelf);

		// A level equal to the cell count lights every cell, and an extra of "0" also leaves the
		// label empty.
		item.UpdateValue(5, "240", "0", -1);
		Assert.Equal(5, cells.Count(c => c.alpha == 1f));
		Assert.Equal("", item.labelExtra.text);
		Assert.False(item.mUpgradeButton.gameObject.activeSelf);
	}

	// ---------------------------------------------------------------- title bar and toast

	class TopController : AbstractController
	{
		public int backs;
		public override void Back(GameObject backObject) { backs++; }
	}

	[Fact]
	public void TitleBarShowsThePlayersPurseAndEveryBarFollowsARewardAndTheBackButtonPopsTheTopView()
	{
		Clean();
		// Clean emptied the prefs, so LoadData fills GameSettings with whatever it yields for an
		// empty store. The asserts compare against those values, not against fixed numbers.
		GameSettings.LoadData();
		TitleBarInfoWidget bar = Make<TitleBarInfoWidget>("TitleBar");
		// The bar carries the TitleBarInfo tag because the static refresh below is not handed the
		// bar.
		bar.gameObject.tag = "TitleBarInfo";
		bar.spriteHead = Sprite(bar);
		bar.labelName = Label(bar);
		bar.labelCoin = Label(bar);
		bar.labelDiamond = Label(bar);
		bar.labelGas = Label(bar);
		bar.btnCoin = NGUITools.AddChild(bar.gameObject);
		bar.btnDiamond = NGUITools.AddChild(bar.gameObject);
		bar.btnGas = NGUITools.AddChild(bar.gameObject);
		bar.btnBack = Make<ImageButtonWidget>("BtnBack");
		bar.btnBack.transform.parent = bar.transform;
		bar.gameObject.SetActive(true);
		bar.btnBack.gameObject.SetActive(true);
		// A frame runs before the labels are read, so the bar has filled them by then.
		PlayerLoop.Frame();
		Assert.Equal(GameSettings.CountCoin.ToString(), bar.labelCoin.text);
		Assert.Equal(GameSettings.CountDiamond.ToString(), bar.labelDiamond.text);
		Assert.Equal(GameSettings.CountGas.ToString(), bar.labelGas.text);
		Assert.Equal(GameSettings.HeroName, bar.labelName.text);
		Assert.Equal(GameSettings.HeroHead, bar.spriteHead.spriteName);

		GameSettings.AddCountCoin(1500);
		GameSettings.AddCountDiamond(3);
		// The static refresh updates coin and diamond after a reward. Gas has its own RefreshGas
		// call.
		TitleBarInfoWidget.UpdateDataAfterGetReward();
		Assert.Equal(GameSettings.CountCoin.ToString(), bar.labelCoin.text);
		Assert.Equal(GameSettings.CountDiamond.ToString(), bar.labelDiamond.text);
		GameSettings.AddCountGas(4);
		bar.RefreshGas();
		Assert.Equal(GameSettings.CountGas.ToString(), bar.labelGas.text);

		var screen = new GameObject("Screen").AddComponent<TopController>();
		var shown = new GameObject("Shown").AddComponent<TopController>();
		// The back action goes to the view pushed on top, shown, and not to the screen holding it,
		// whose count stays 0.
		screen.PushView(shown);
		bar.SetNeededController(screen, null);
		bar.mHelpButton.mActionDelegate(bar.btnBack.gameObject);
		Assert.Equal(1, shown.backs);
		Assert.Equal(0, screen.backs);
		bar.HideBtnBack();
		Assert.False(bar.btnBack.gameObject.activeSelf);
	}

	[Fact]
	public void ToastShowsItsTextForAWhileThenFadesAndGoes()
	{
		Clean();
		var root = new GameObject("PanelRoot");
		root.tag = "PanelRoot";
		// The toast is created under the object tagged PanelRoot. The returned time is used below
		// as the frame budget for it to be removed.
		float time = ToastWidget.Toast("Got 10 N2O");
		ToastWidget toast = root.GetComponentInChildren<ToastWidget>();
		Assert.Equal("Got 10 N2O", toast.label.text);

		// Until 0.2 s before SHOW_TIME ends, the label keeps full alpha. Halfway into FADE_TIME it
		// has begun to fade.
		RunSeconds(ToastWidget.SHOW_TIME - 0.2f);
		Assert.Equal(1f, toast.label.alpha);
		RunSeconds(0.2f + ToastWidget.FADE_TIME / 2);
		Assert.True(toast.label.alpha < 1f);
		// toast == null uses Unity's overloaded equality, which is true once the component is
		// destroyed.
		Assert.True(PlayerLoop.RunUntil(() => toast == null, Mathf.CeilToInt(time / PlayerLoop.frameTime)));
		Assert.Null(root.GetComponentInChildren<ToastWidget>());
	}

	// ---------------------------------------------------------------- items, effects, garage

	static ItemSignInWidget Day(int index, int lastSign, bool canSign, UIEventListener.VoidDelegate sign)
	{
		ItemSignInWidget day = Make<ItemSignInWidget>("Day" + index);
		day.labelDay = Label(day);
		day.icon = Sprite(day);
		day.labelAmount = Label(day);
		day.getted = NGUITools.AddChild(day.gameObject);
		day.highlight = NGUITools.AddChild(day.gameObject);
		day.gameObject.SetActive(true);
		// Init returns the widget itself, so the helper can hand it straight back.
		return day.Init(index, sign, lastSign, canSign);
	}

	[Fact]
	public void SignInDayIsGotBeforeTheStreakAndOnlyTodayAnswersWhileItCanBeSigned()
	{
		Clean();
		int signed = 0;
		// With the last sign at 1, day 0 is marked got, day 1 is highlighted as today, and day 2
		// is neither.
		ItemSignInWidget[] days = Enumerable.Range(0, 3).Select(i => Day(i, 1, true, go => signed++)).ToArray();
		// The day label formats the looked-up string with index + 1, so index 1 shows 2.
		Assert.Equal(string.Format(i18n.GetString(1), 2), days[1].labelDay.text);
		Assert.Equal(GameDataInfo.DailyInfoData.Infos[1].Name, days[1].icon.spriteName);
		Assert.Equal(new[] { true, false, false }, days.Select(d => d.getted.activeSelf).ToArray());
		Assert.Equal(new[] { false, true, false }, days.Select(d => d.highlight.activeSelf).ToArray());
		Assert.Null(days[2].dis);
		Click(days[1]);
		Assert.Equal(1, signed);
		// After signing, SetStateGetted swaps today's highlight for the got mark.
		days[1].SetStateGetted();
		Assert.True(days[1].getted.activeSelf);
		Assert.False(days[1].highlight.activeSelf);

		// already signed today: today's day is shown but does not answer
		ItemSignInWidget today = Day(1, 1, false, go => signed++);
		Assert.True(today.highlight.activeSelf);
		Assert.Null(today.dis);
	}

	[Fact]
	public void EffectFollowsItsWidgetAndGoesWithItsOwner()
	{
		Clean();
		var panel = new GameObject("Panel");
		UILabel title = NGUITools.AddWidget<UILabel>(panel);
		title.transform.localPosition = new Vector3(100, 50, 0);
		GameObject effect = ParticleConstant.ShowEffectFocus(panel, panel.transform, title, new Vector3(-50, 40, 0));
		Assert.Equal(panel.transform, effect.transform.parent);
		PlayerLoop.Frame();
		// The effect sits at the widget's position plus the offset: (100,50) + (-50,40) = (50,90).
		Assert.Equal(new Vector3(50, 90, 0), effect.transform.localPosition);
		title.transform.localPosition = new Vector3(0, 0, 0);
		PlayerLoop.Frame();
		// Moving the widget to the origin moves the effect to the bare offset on the next frame,
		// so it follows the widget every frame.
		Assert.Equal(new Vector3(-50, 40, 0), effect.transform.localPosition);

		var owner = new GameObject("Item");
		GameObject bg = ParticleConstant.ShowEffectPropBG01(owner, panel.transform, title.gameObject, title);
		Object.Destroy(owner);
		// Two frames run: Unity's Destroy of the owner takes effect at the end of the first, and
		// by the end of the second the effect has gone too.
		PlayerLoop.Frame();
		PlayerLoop.Frame();
		Assert.True(bg == null);
	}

	/// <summary>
	/// RotateWithMouse and CarShowWidget share one inactive object, and the cameras and view places
	/// are set before either wakes.
	/// </summary>
	static CarShowWidget Garage()
	{
		var go = new GameObject("Common");
		go.SetActive(false);
		RotateWithMouse rotate = go.AddComponent<RotateWithMouse>();
		rotate.carCamera = new GameObject("CarCamera").AddComponent<Camera>();
		rotate.lightCamera = new GameObject("LightCamera").AddComponent<Camera>();
		CarShowWidget show = go.AddComponent<CarShowWidget>();
		show.cameraController = rotate;
		show.carRoot = new GameObject("CarRoot").transform;
		show.operateViewPosition = new Vector3(0, 2, -8);
		show.upgradeViewPosition = new Vector3(4, 1, -4);
		show.upgradeViewEuler = new Vector3(0, 300, 0);
		show.backgroundViewPosition = new Vector3(-6, 3, -6);
		go.SetActive(true);
		return show;
	}

	[Fact]
	public void GarageShowsTheSelectedCarAndMovesTheCameraBetweenTheViewsOneMoveAtATime()
	{
		Clean();
		GameSettings.LoadData();
		CarShowWidget show = Garage();
		Transform cam = show.cameraController.carCamera.transform;
		CarInfo first = CarInfoModel.GetCarInfo(0), second = CarInfoModel.GetCarInfo(1);
		show.ShowCar(first);
		show.ShowCar(first);
		// GetComponentsInChildren includes carRoot itself, so it is filtered out. Showing the same
		// car twice leaves one car.
		Assert.Single(show.carRoot.GetComponentsInChildren<Transform>().Where(t => t != show.carRoot));
		show.ShowCar(second);
		// A frame runs so the first car's removal takes effect before the children are counted.
		PlayerLoop.Frame();
		Assert.Equal(CarInfo.GetNameObj2Show(second.carId), show.carRoot.GetChild(0).name);
		Assert.Equal(1, show.carRoot.childCount);

		// The two reset calls put the camera at the view place at once, with no move over time.
		show.ResetCarView4BackgroundView();
		Assert.Equal(show.backgroundViewPosition, cam.localPosition);
		show.ResetCarView4OperateView();
		Assert.Equal(show.operateViewPosition, cam.localPosition);

		Assert.False(show.ViewNormal());	// not in the upgrade view
		// The first call starts the move and returns true. A second call during the move is
		// refused.
		Assert.True(show.ViewUpgrade(false));
		Assert.False(show.ViewUpgrade(false));
		PlayerLoop.Frame();
		Assert.False(show.ViewNormal());	// still moving
		// After moveTime plus a margin the camera has reached the upgrade place, and ViewNormal is
		// accepted and starts the way back.
		RunSeconds(show.moveTime + 0.1f);
		Assert.Equal(show.upgradeViewPosition, cam.localPosition);
		Assert.True(show.cameraController.isUpgradeView);
		Assert.True(show.ViewNormal());
		RunSeconds(show.moveTime + 0.1f);
		Assert.Equal(show.operateViewPosition, cam.localPosition);
		// Passing true puts the camera at the upgrade place at once, with no frames run.
		Assert.True(show.ViewUpgrade(true));
		Assert.Equal(show.upgradeViewPosition, cam.localPosition);

		// Hide deactivates only the car root, while the widget's own object stays active.
		show.Hide();
		Assert.False(show.carRoot.gameObject.activeSelf);
		Assert.True(show.gameObject.activeSelf);
	}

	[Fact]
	public void EachEasingCurveStartsAtItsFromValueEndsAtItsToValueAndHasItsShapeHalfway()
	{
		// from 10 by 20 over 2 seconds: value at 0, at 1 (halfway) and at 2
		float[][] expected = {
			new[] { 10f, 20f, 30f },	// Linear
			new[] { 10f, 27.5f, 30f },	// OutCubic: 7/8 of the way at half time
			new[] { 10f, 25.3125f, 30f },	// Bounce: on its second bounce
			new[] { 10f, 26.25f, 30f },	// Elastic
			new[] { 10f, 35f, 30f },	// OutBackCubic: past the end at half time
		};
		System.Func<float, float, float, float, float>[] curves = { Easing.Linear, Easing.OutCubic, Easing.Bounce, Easing.Elastic, Easing.OutBackCubic };
		for (int i = 0; i < curves.Length; i++)
		{
			// The curves are called as (time, start, change, duration). For OutCubic at t = 1:
			// (1/2 − 1)³ + 1 = 0.875, and 10 + 20 × 0.875 = 27.5. Rounding to four places keeps
			// float noise from failing the exact array comparison.
			Assert.Equal(expected[i], new[] { 0f, 1f, 2f }.Select(t => (float)System.Math.Round(curves[i](t, 10f, 20f, 2f), 4)).ToArray());
		}
	}
}
