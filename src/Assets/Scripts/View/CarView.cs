/*
 * Drives the garage screen for a single car, using NGUI widgets wired in the inspector. Awake
 * labels the widgets and reads the static entryPath into tmpEntryPath, which later steps use to
 * decide which buttons show. Start binds the public delegates (filled in by a controller) to
 * buttons and applies the selected level's car rules. Each class tab change calls UpdateCarInfo,
 * which redraws the car, stats, score and lock state. The Show4/Hide4 pairs slide panels in and
 * out through SwitchWidget target positions for the equip, paint and upgrade modes, and they keep
 * the matching is*View flags in step.
 */
using UnityEngine;
using System;

public class CarView : AbstractView {
  ///<summary>进入车库的途径</summary>
  public enum EntryEnum { normal = 0, garage = 1, test = 2, resultFail = 3 };

  private const int progressLength = 160; //进度条总长
  private const int perfermanceCount = 2; //车性能个数
  private CommonController commonController;

  //===========执行升级后展示车在正中间
  private GameObject isUpgradeImmediatelyGO;

  //===========展示装备属性界面
  private GameObject isEquipViewGO;

  /// <summary>
  /// These flags record which sub-mode is open. UpdateCarInfo reads IsPaintView to refresh the
  /// paint controller when the car changes.
  /// </summary>
  private bool isUpgradeView = false;
  private bool isPaintView = false;
  private bool isEquipView = false;

  //展示涨性能效果相关层
  private GameObject effectUpgradePerformance01GO;
  private GameObject effectUpgradePerformance02GO;

  //===========关联数据
  private CarInfo carInfo;
  private CarInfo selectPlayerCarInfo;
  private int carCanUsedLimitValue;
  //===========关联数据

  private GameObject effectLine;
  /// <summary>
  /// Callers set this before the view is created. Awake copies it into tmpEntryPath and clears it
  /// to 0, so the next view opens in normal mode unless a caller sets it again.
  /// </summary>
  public static int entryPath = 0;
  //进入车库的途径
  private int tmpEntryPath;
  //===========静态化控件
  public CarShowWidget carShowWidget;
  public GameObject commonInfoGameObject;
  public TitleBarInfoWidget titleBarInfoWidget;
  public GameObject carFrameGameObject;
  public GameObject bottomInfoNormalGameObject;

  public UISprite carTypeUISprite;
  public UILabel playerCarInfoUILabel;
  public UILabel playerCarPerformanceUILabel;
  public UILabel playerScoreUILabel;
  public UILabel carScoreUILabel;

  public ProgressContinuousWidget progressSpeedWidget;
  public ProgressContinuousWidget progressNitroWidget;
  public ProgressContinuousWidget progressShiftWidget;
  public ProgressDisperseWidget progressPerformanceWidget;

  public GameObject effectLinePerformanceGO;
  public UISprite carBgUISprite;
  public UISprite playerCarTypeUISprite;
  public ItemClassTabListWidget classTabListWidget;
  public LabelButtonWidget selectCarLabelButtonWidget;
  public GameObject carSelectedGameObject;
  public ImageButtonWidget carSelectedGoImageButtonWidget;
  public ImageButtonWidget carSelectedStopImageButtonWidget;

  public GameObject sellCarGameObject;
  public IconButtonWidget itemIconButtonWidget;
  public ImageButtonWidget sellbackingImageButtonWidget;
  public MarkButtonWidget testDriveMarkButtonWidget;
  public LabelButtonWidget superGiftLabelButtonWidget;

  public LabelButtonWidget paintLabelButtonWidget;
  public LabelButtonWidget equipLabelButtonWidget;
  public LabelButtonWidget lockedLabelButtonWidget;

  public SwitchWidget[] switchWidget;

  //装备、升级界面打开时移入的面板
  public GameObject switchCarPage;
  public GameObject panelUpgrade;

  //公共场景中的助理消息
  public ComponentConstant popupConstant;

  public AudioSource audioSource;
  public AudioClip audioClip;
  //*静态化控件

  public UIEventListener.VoidDelegate showCarList;
  public UIEventListener.VoidDelegate selectLeftCar;
  public UIEventListener.VoidDelegate selectRightCar;
  public UIEventListener.VoidDelegate unlockCar;
  public UIEventListener.VoidDelegate showCarTestDrivePage;
  public UIEventListener.VoidDelegate showSuperCarPage;
  public UIEventListener.VoidDelegate showCarPaintPage;
  public UIEventListener.VoidDelegate clickCarFrame;
  public UIEventListener.VoidDelegate showCarEquipPage;
  public UIEventListener.VoidDelegate goInstallTrade;

  //试驾倒计时
  private int testDriveCountDown = 7200;

  public bool IsEquipView {
    get {return isEquipView;}
    set {isEquipView = value;}
  }

  public GameObject IsEquipViewGO {
    get { return isEquipViewGO;}
    set { isEquipViewGO = value;}
  }

  public bool IsPaintView {
    get {return isPaintView;}
    set {isPaintView = value;}
  }

  public bool IsUpgradeView {
    get {return isUpgradeView;}
    set {isUpgradeView = value;}
  }

  public GameObject IsUpgradeImmediatelyGO {
    get { return isUpgradeImmediatelyGO;}
    set { isUpgradeImmediatelyGO = value;}
  }

  public bool IsEntryGarage {
    get { return tmpEntryPath == (int)EntryEnum.garage;}
  }

  public bool IsEntryResultFail {
    get { return tmpEntryPath == (int)EntryEnum.resultFail;}
  }

  //新手引导中用到的按钮和界面
  public LabelButtonWidget guideView {get {return equipLabelButtonWidget;}}
  public LabelButtonWidget mNavigationMtrlGoToAssistant {get {return equipLabelButtonWidget;}}
  public LabelButtonWidget carChangeSwitchButton {get {return lockedLabelButtonWidget;}}
  public TitleBarInfoWidget topboardView {get {return titleBarInfoWidget;}}
  public GameObject viewConfigController {get {return isUpgradeImmediatelyGO;}}
  public GameObject mUpgradeViewGameObject {get {return isUpgradeImmediatelyGO;}}
  public GameObject viewEquip {get {return isEquipViewGO;}}

  //***初始化控件

  void Awake () {
    //仅仅需要标签，间隔由控件自个弄
    progressSpeedWidget.Init(i18n.GetString(218), GameData.maxSpeed);
    progressNitroWidget.Init(i18n.GetString(219), GameData.maxNitro);
    progressShiftWidget.Init(i18n.GetString(220), GameData.maxShift);
    progressPerformanceWidget.Init(i18n.GetString(221));

    // UpdateCarInfo is passed as the tab callback, so each tab selection redraws the whole car
    // panel.
    classTabListWidget.CreateTabList(CarInfoModel.GetClassCount(), UpdateCarInfo);
    selectCarLabelButtonWidget.SetLabel(i18n.GetString(225));

    superGiftLabelButtonWidget.SetLabel(82);
    paintLabelButtonWidget.SetLabel(i18n.GetString(226));
    equipLabelButtonWidget.SetLabel(i18n.GetString(227));

    // The static value is consumed here so it applies to this view instance only.
    tmpEntryPath = entryPath;
    entryPath = 0;
  }

  void Start() {
    //window层
    UIEventListener.Get(carFrameGameObject).onClick = clickCarFrame;

    selectCarLabelButtonWidget.SetDelegate(showCarList);

    carSelectedGoImageButtonWidget.SetDelegate(selectLeftCar);
    carSelectedStopImageButtonWidget.SetDelegate(selectRightCar);
    // The arrow tweens use unscaled coordinates. Scaling from and to by the screen adapt ratios
    // keeps the arrow motion in proportion on other resolutions.
    TweenPosition tw;
    tw = carSelectedGoImageButtonWidget.GetComponentInChildren<TweenPosition>();
    tw.from = Vector3.Scale(tw.from, new Vector3(Constant.adaptWidthRatio, Constant.adaptHeightRatio, 1f));
    tw.to = Vector3.Scale(tw.to, new Vector3(Constant.adaptWidthRatio, Constant.adaptHeightRatio, 1f));
    tw = carSelectedStopImageButtonWidget.GetComponentInChildren<TweenPosition>();
    tw.from = Vector3.Scale(tw.from, new Vector3(Constant.adaptWidthRatio, Constant.adaptHeightRatio, 1f));
    tw.to = Vector3.Scale(tw.to, new Vector3(Constant.adaptWidthRatio, Constant.adaptHeightRatio, 1f));

    itemIconButtonWidget.SetDelegate(unlockCar);
    sellbackingImageButtonWidget.SetDelegate(unlockCar);

    testDriveMarkButtonWidget.SetDelegate(showCarTestDrivePage);
    InitTestDrive(null);

    superGiftLabelButtonWidget.SetDelegate(showSuperCarPage);
    InitSuperGift(null);

    paintLabelButtonWidget.SetDelegate(showCarPaintPage);
    equipLabelButtonWidget.SetDelegate(showCarEquipPage);

    LevelInfo levelInfo = LevelInfoModel.GetSelected();

    // After a won level, the screen locks onto the level's reward car by writing its class and
    // item index into GameSettings before the tab is initialised below.
    if (levelInfo.isWin == true) {
      carInfo = CarInfoModel.GetCarInfo(levelInfo.sellCarID);

      GameSettings.selectClassIndex = CarInfoModel.GetCarClassIndex(carInfo);
      GameSettings.selectItemIndex = CarInfoModel.GetCarItemIndex(carInfo.id);

      // When entry is not garage (value 1), the left and right arrows are removed and tabs are
      // disabled, so the player cannot browse away from the reward car.
      if (tmpEntryPath != 1) {
        carSelectedGoImageButtonWidget.Remove();
        carSelectedStopImageButtonWidget.Remove();
        classTabListWidget.Disabled();
      }
    }

    carCanUsedLimitValue = levelInfo.carList.carLimit;
    // Builds the level's car requirement text with the limit value between two localized
    // fragments. UpdatePerformanceScore compares the car grade against this same
    // carCanUsedLimitValue.
    playerScoreUILabel.text = levelInfo.GetCarLimitShow() + i18n.GetString(496) + carCanUsedLimitValue  + i18n.GetString(497);

    classTabListWidget.InitTab(GameSettings.selectClassIndex);


    // Normal entry may start the second guide, which disables the common view first. Result-fail
    // entry opens the upgrade panel after a short delay. Garage and test entry hide both score
    // labels.
    if (tmpEntryPath == 0) {
      UMengConstant.CheckFirstIntoCar();
      if (GuideConstant.NeedShowGuideTwo()) {
        commonController.DisableView();
        CarGuide.Create(commonInfoGameObject.transform.parent.gameObject, 0, this);
      }
    } else if (tmpEntryPath == (int)EntryEnum.resultFail) {
      // The 0.3 second delay lets Start finish and the car show before Show4Upgrade is asked to
      // switch views.
      Invoke("UpgradeImmediately", 0.3f);
    } else {
      playerScoreUILabel.gameObject.SetActive(false);
      carScoreUILabel.gameObject.SetActive(false);
    }

    if (GuideConstant.NeedShowGuideSimpleCar()) {
      SimpleCarGuide.Create(commonInfoGameObject.transform.parent.gameObject, 0, this);
    }

    if (GameObject.FindGameObjectWithTag("ViewGuide") == null) {
      UMengConstant.CheckFirstGarageView();
    }
  }

  /// <summary>
  /// Opens the upgrade controller only when Show4Upgrade succeeds. The controller gets callbacks
  /// that redraw the stats and play the stat-increase effect after an upgrade.
  /// </summary>
  protected void UpgradeImmediately() {
    if (Show4Upgrade(false)) {
      GameObject upgradeController = CarUpgradeController.Create(UpdateCarPerformance, ShowEffectUpgradePerformance);
      IsUpgradeImmediatelyGO = upgradeController;
    }
  }

  /// <summary>
  /// The badge shows only when the model wants a test car and this screen is not already a test
  /// drive. With one test left it shows the ready text. Otherwise the countdown is the seconds
  /// since playerCarLastTestTime taken from 7200: a stored time of 1000 and a now of 4600 leave
  /// 3600. A countdown at or below zero, or a stored time later than now, hides the badge.
  /// </summary>
  public void InitTestDrive(GameObject testDriveController) {
    if (CarInfoModel.NeedShowTestCar() && tmpEntryPath != (int)EntryEnum.test) {
      testDriveMarkButtonWidget.SetIcon(GameData.ItemImgEnum.item_CAR_ + "" + CarInfoModel.GetCarInfo(GameSettings.selectedCarID).imgID);
      if (GameSettings.playerCarTestCountRemain == 1) {
        testDriveMarkButtonWidget.SetLabel(309);
        testDriveMarkButtonWidget.SetLabelSub(310);
        testDriveMarkButtonWidget.SetMarkValue(1);
      } else {
        double dayTime = Convert.ToDouble(GameSettings.playerCarLastTestTime);
        // Now is measured in seconds since DateTime.MinValue, so the stored last test time must
        // use the same base for the difference to mean elapsed seconds.
        double nowTime = new TimeSpan(System.DateTime.Now.Ticks).TotalSeconds;

        testDriveCountDown = 7200 - (int)(nowTime - dayTime);
        if (testDriveCountDown <= 0 || nowTime - dayTime < 0) {
          testDriveMarkButtonWidget.Hide();
          return;
        } else {
          //调用倒计时
          testDriveMarkButtonWidget.SetLabel(311);
          testDriveMarkButtonWidget.SetLabelSub(string.Format(i18n.GetString(312), Utils.ConvertTime2String4HMS(testDriveCountDown, "{0}:{1}:{2}")));
          testDriveMarkButtonWidget.SetMarkValue(1);
          // This check stops repeated calls, such as one on app resume, from starting a second
          // per-second timer that would count down twice as fast.
          if (IsInvoking("CountDownGiftTime") == false) {
            InvokeRepeating("CountDownGiftTime", 0, 1);
          }
        }
      }
    } else {
      testDriveMarkButtonWidget.Hide();
    }
  }

  /// <summary>
  /// Runs once a second. It shows the current value and then decrements it, so 3 displays 3, 2, 1
  /// before the badge is hidden.
  /// </summary>
  protected void CountDownGiftTime () {
    if (testDriveCountDown <= 0) {
      testDriveMarkButtonWidget.Hide();
    } else {
      testDriveMarkButtonWidget.SetLabelSub(string.Format(i18n.GetString(312), Utils.ConvertTime2String4HMS(testDriveCountDown, "{0}:{1}:{2}")));
      testDriveCountDown--;
    }
  }

  /// <summary>
  /// The gift car is looked up once and cached in selectPlayerCarInfo. Later calls only toggle the
  /// button from that car's needShowGift flag.
  /// </summary>
  public void InitSuperGift(GameObject testDriveController) {
    if (selectPlayerCarInfo == null) {
      int? id = GiftInfoModel.GetSuperGiftInfo().carInfoID;

      if (id != null) {
        selectPlayerCarInfo = CarInfoModel.GetCarInfo(id.Value);
      } else {
        superGiftLabelButtonWidget.Hide();
      }
    }

    if (selectPlayerCarInfo != null) {
      if (selectPlayerCarInfo.needShowGift == true) {
        superGiftLabelButtonWidget.Show();
      } else {
        superGiftLabelButtonWidget.Hide();
      }
    }
  }

  /// <summary>
  /// Wall-clock time keeps moving while the app is paused, so on resume the countdown is recomputed
  /// from the stored test time instead of the stale counter.
  /// </summary>
  private void OnApplicationPause(bool pauseStatus) {
    if (pauseStatus == true) {
      return;
    } else {
      InitTestDrive(null);
    }
  }

  /// <summary>
  /// commonController is used by Start's guide branch, by Show4Paint and Hide4Paint, and by
  /// DisableView and EnableView, so this method must run before any of them.
  /// </summary>
  public void SetNeededController(AbstractController carController, CommonController currentController) {
    commonController = currentController;
    titleBarInfoWidget.SetNeededController(carController, currentController);
    currentController.ResetFieldOfView4OperateView();
  }

  //***更新站体控件
  public void UpdateCarInfo() {
    CarInfo selectedCarInfo = CarInfoModel.GetSelected();

    carShowWidget.ShowCar(selectedCarInfo);

    carTypeUISprite.spriteName = selectedCarInfo.classBigTypeImg;
    playerCarTypeUISprite.spriteName = selectedCarInfo.classSmallTypeImg;

    // effectLine stays null until the delayed call creates it, so the IsInvoking check prevents
    // several pending creations during fast tab switches.
    if (effectLine == null && (IsInvoking("ShowEffectLineInvoke") == false)) {
      Invoke("ShowEffectLineInvoke", 0.5f);
    }

    playerCarInfoUILabel.text = i18n.GetString(selectedCarInfo.label);

    UpdatePerformanceScore(selectedCarInfo);

    //先显示一下通用的
    progressPerformanceWidget.ResetLayout(selectedCarInfo.bodyType, perfermanceCount, progressLength, CarInfo.minEffectPercent, GameData.bodyType);
    UpdateCarPerformance(selectedCarInfo);

    classTabListWidget.SelectTab(GameSettings.selectClassIndex, GameSettings.selectItemIndex);
    ShowCarLocked(selectedCarInfo);
    // When the paint mode is open, the paint controller is reinitialised so it shows the options
    // for the newly selected car.
    if (IsPaintView == true) {
      CarPaintController.GetInstance().Init();
    }
  }

  protected void ShowEffectLineInvoke() {
    effectLine = ParticleConstant.ShowEffectLine(effectLinePerformanceGO, effectLinePerformanceGO.transform, carBgUISprite);
  }

  public void UpdateCarPerformance() {
    UpdatePerformanceScore(null);
    UpdateCarPerformance(null);
  }

  /// <summary>
  /// A null argument means the currently selected car. Each bar's length is the stat divided by its
  /// GameData maximum, times progressLength, so a stat equal to its maximum fills all 160 units.
  /// The number shown next to each bar uses a separate display value.
  /// </summary>
  public void UpdateCarPerformance(CarInfo selectdCarInfo) {
    if (selectdCarInfo == null) {
      selectdCarInfo = CarInfoModel.GetSelected();
    }

    progressSpeedWidget.ResetLength(selectdCarInfo.speed, (int)((selectdCarInfo.speed / GameData.maxSpeed) * progressLength));
    progressSpeedWidget.SetValue(selectdCarInfo.speedKMH);
    progressNitroWidget.ResetLength(selectdCarInfo.nitro, (int)((selectdCarInfo.nitro / GameData.maxNitro) * progressLength));
    progressNitroWidget.SetValue(selectdCarInfo.nos, "{0:F1}");
    progressShiftWidget.ResetLength(selectdCarInfo.shift, (int)((selectdCarInfo.shift / GameData.maxShift) * progressLength));
    progressShiftWidget.SetValue(selectdCarInfo.stepCount);
    progressPerformanceWidget.SetValue(selectdCarInfo.grip);
  }

  //每次数据更新后，车UI评分不一定变化，所以全部重新设置一次
  public void UpdatePerformanceScore(CarInfo updateInfo) {
    if (updateInfo == null) {
      updateInfo = CarInfoModel.GetSelected();
    }

    int playerCarScore = updateInfo.performanceGrade;

    playerCarPerformanceUILabel.text = string.Format(i18n.GetString(216), updateInfo.performanceGrade, updateInfo.performancePublish);
    carScoreUILabel.text = i18n.GetString(217) + i18n.GetString(updateInfo.label) + i18n.GetString(496) +
      (playerCarScore >= carCanUsedLimitValue ? "[00cc00]" : "[ff0000]") +
      playerCarScore + "[-]" + i18n.GetString(497);
  }

  public void UpdateCarPaint(PaintInfo paintInfo) {
    carShowWidget.UpdateCarPaint(paintInfo);
  }

  /// <summary>
  /// Everything starts enabled and shown, then is narrowed down. A car still marked needShowGift
  /// shows the price and unlock action and disables paint and equip. On test entry, paint is
  /// enabled again and the button leads to goInstallTrade. Owned cars hide the unlock parts and set
  /// the button from the entry path.
  /// </summary>
  public void ShowCarLocked(CarInfo currentCarInfo) {
    //默认不隐藏
    paintLabelButtonWidget.Enabled();
    equipLabelButtonWidget.Enabled();
    lockedLabelButtonWidget.Show();

    if (currentCarInfo.needShowGift) {
      itemIconButtonWidget.Show();
      sellbackingImageButtonWidget.Show();
      itemIconButtonWidget.ShowCurrencyContent(currentCarInfo.giftCost);
      lockedLabelButtonWidget.SetLabel(i18n.GetString(228));
      lockedLabelButtonWidget.SetDelegate(unlockCar);

      paintLabelButtonWidget.Disabled();
      equipLabelButtonWidget.Disabled();
      switch (tmpEntryPath) {
        case (int)EntryEnum.test:
          itemIconButtonWidget.Hide();
          sellbackingImageButtonWidget.Hide();
          paintLabelButtonWidget.Enabled();
          lockedLabelButtonWidget.SetLabel(i18n.GetString(229));
          lockedLabelButtonWidget.SetDelegate(goInstallTrade);
          testDriveMarkButtonWidget.Hide();
          superGiftLabelButtonWidget.Hide();
          break;
        default:
          break;
      }
    } else {
      itemIconButtonWidget.Hide();
      sellbackingImageButtonWidget.Hide();
      paintLabelButtonWidget.Enabled();
      equipLabelButtonWidget.Enabled();
      // For the player's own selected car, a single remaining test is passed to RecoverTestChance
      // before the badge is recomputed.
      if (GameSettings.selectedCarID == currentCarInfo.id) {
        if (GameSettings.playerCarTestCountRemain == 1) {
          GameSettings.RecoverTestChance();
        }
        InitTestDrive(null);
      }
      // With no locked cars left there is nothing to test drive, so the badge is hidden.
      if (CarInfoModel.GetLockedCarList().Count <= 0) {
        testDriveMarkButtonWidget.Hide();
      }
      // The gift button is hidden while the shown car is the gift car, since it is owned in this
      // branch.
      if (selectPlayerCarInfo != null && selectPlayerCarInfo.id == currentCarInfo.id) {
        superGiftLabelButtonWidget.Hide();
      }

      switch (tmpEntryPath) {
        case (int)EntryEnum.normal:
          lockedLabelButtonWidget.SetLabel(i18n.GetString(229));
          lockedLabelButtonWidget.SetDelegate(goInstallTrade);
          return;

        case (int)EntryEnum.garage:
          lockedLabelButtonWidget.Hide();
          return;

        case (int)EntryEnum.resultFail:
          lockedLabelButtonWidget.SetLabel(i18n.GetString(229));
          lockedLabelButtonWidget.SetDelegate(goInstallTrade);
          return;

        default:
          break;
      }
    }
  }

  //升级完毕之后，要调用的
  public void ShowEffectUpgradePerformance() {
    if (null != effectUpgradePerformance01GO) {
      Destroy(effectUpgradePerformance01GO);
    }
    if (null != effectUpgradePerformance02GO) {
      Destroy(effectUpgradePerformance02GO);
    }
    Invoke("ShowEffectUpgradePerformanceInvoke", 0.3f);
  }

  //涨性能效果
  protected void ShowEffectUpgradePerformanceInvoke() {
    effectUpgradePerformance01GO = ParticleConstant.ShowEffectUpgradePerformance01(bottomInfoNormalGameObject, playerCarPerformanceUILabel.transform, playerCarPerformanceUILabel);
    effectUpgradePerformance02GO = ParticleConstant.ShowEffectUpgradePerformance02(bottomInfoNormalGameObject, playerCarPerformanceUILabel.transform, playerCarPerformanceUILabel);
    // Sound plays only when the sound setting equals 1.
    if (GameSettings.isSound == 1) {
      audioSource.Play();
    }
  }

  public void Show4Equip() {
    carShowWidget.Hide();
    titleBarInfoWidget.GetComponent<SwitchWidget>().Out();
    // x = -1000 pushes the panel off-screen; the SwitchWidget moves it toward that target.
    commonInfoGameObject.GetComponent<SwitchWidget>().targetPosition = new Vector3(-1000, 0, 0);
    isEquipView = true;
  }

  public void Hide4Equip() {
    carShowWidget.Show();
    titleBarInfoWidget.GetComponent<SwitchWidget>().In();
    commonInfoGameObject.GetComponent<SwitchWidget>().targetPosition = new Vector3(0, 0, 0);
    isEquipView = false;
  }

  public void Show4Paint() {
    commonController.commonView.layerController.ShowMaxView();
    commonInfoGameObject.GetComponent<SwitchWidget>().targetPosition = new Vector3(-1000, 0, 0);
    sellCarGameObject.GetComponent<SwitchWidget>().targetPosition = new Vector3(1000, 0, 0);
    carSelectedGameObject.GetComponent<SwitchWidget>().targetPosition = new Vector3(1000, 0, 0);
    titleBarInfoWidget.GetComponent<SwitchWidget>().Out();
    // The info block moves down by the title bar's switch offset in y, keeping its current x and
    // z.
    titleBarInfoWidget.infoGameObject.GetComponent<SwitchWidget>().targetPosition = new Vector3(titleBarInfoWidget.infoGameObject.transform.localPosition.x, titleBarInfoWidget.infoGameObject.transform.localPosition.y - titleBarInfoWidget.GetComponent<SwitchWidget>().offset.y, titleBarInfoWidget.infoGameObject.transform.localPosition.z);
    isPaintView = true;
  }

  public void Hide4Paint() {
    commonController.commonView.layerController.ShowMiddleView();
    commonInfoGameObject.GetComponent<SwitchWidget>().targetPosition = new Vector3(0, 0, 0);
    sellCarGameObject.GetComponent<SwitchWidget>().targetPosition = new Vector3(0, 0, 0);
    carSelectedGameObject.GetComponent<SwitchWidget>().targetPosition = new Vector3(0, 0, 0);
    titleBarInfoWidget.GetComponent<SwitchWidget>().In();
    // The info block returns to its SwitchWidget from position, undoing the offset applied in
    // Show4Paint.
    titleBarInfoWidget.infoGameObject.GetComponent<SwitchWidget>().targetPosition = titleBarInfoWidget.infoGameObject.GetComponent<SwitchWidget>().from;
    isPaintView = false;
  }

  /// <summary>
  /// Panels move only if carShowWidget accepts the switch, and the boolean returned says whether it
  /// did. The performance label moves to (-133, 178), scaled by the adapt ratios when its widget
  /// needs adaptation.
  /// </summary>
  public bool Show4Upgrade(bool isImmediately) {
    if (carShowWidget.ViewUpgrade(isImmediately) == true) {
      commonInfoGameObject.GetComponent<SwitchWidget>().targetPosition = new Vector3(-1000f, 0, 0);

      bottomInfoNormalGameObject.GetComponent<SwitchWidget>().targetPosition = new Vector3(1000f, 0, 0);

      titleBarInfoWidget.GetComponent<SwitchWidget>().Out();

      Vector3 scale = new Vector3(1f, 1f, 1f);
      if (playerCarPerformanceUILabel.GetComponent<AbstractWidget>().needAdapt == true) {
        scale = new Vector3(Constant.adaptWidthRatio, Constant.adaptHeightRatio, 1);
      }
      playerCarPerformanceUILabel.transform.localPosition = Vector3.Scale(new Vector3(-133f, 178f, 0f), scale);

      isUpgradeView = true;
      return true;
    } else {
      return false;
    }
  }

  /// <summary>
  /// Mirrors Show4Upgrade and puts the label back at (-333, 147). The effect line is rebuilt 0.5
  /// seconds later, after the panels return.
  /// </summary>
  public bool Hide4Upgrade() {
    if (carShowWidget.ViewNormal() == true) {
      commonInfoGameObject.GetComponent<SwitchWidget>().targetPosition = new Vector3(0, 0, 0);
      bottomInfoNormalGameObject.GetComponent<SwitchWidget>().targetPosition = new Vector3(0, 0, 0);
      titleBarInfoWidget.GetComponent<SwitchWidget>().In();

      Vector3 scale = new Vector3(1f, 1f, 1f);
      if (playerCarPerformanceUILabel.GetComponent<AbstractWidget>().needAdapt == true) {
        scale = new Vector3(Constant.adaptWidthRatio, Constant.adaptHeightRatio, 1);
      }
      playerCarPerformanceUILabel.transform.localPosition = Vector3.Scale(new Vector3(-333f, 147f, 0f), scale);

      Invoke("ResetEffectLine", 0.5f);

      isUpgradeView = false;
      return true;
    } else {
      return false;
    }
  }

  protected void ResetEffectLine() {
    ParticleConstant.ResetEffectLine(effectLinePerformanceGO, effectLine);
  }

  public void DisableView() {
    commonController.DisableView();
  }

  public void EnableView() {
    commonController.EnableView();
  }

  /// <summary>
  /// Slides every widget in the inspector-assigned switchWidget array in; MoveOut does the reverse.
  /// </summary>
  public void MoveIn() {
    foreach (SwitchWidget widget in switchWidget) {
      widget.In();
    }
  }

  public void MoveOut() {
    foreach (var widget in switchWidget) {
      widget.Out();
    }
  }
}
