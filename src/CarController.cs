/*
 * Runs the garage screen. It binds the CarView buttons to handlers that browse cars, buy them,
 * open the gift, paint, upgrade and equipment panels, and start a race. Create instantiates the
 * prefab, whose Awake wires the delegates; Init then stores the CommonController before Start
 * hands it to the view. Browsing moves GameSettings.carClassIndex and carItemIndex and then
 * refreshes the view. Starting a race goes Continue, then CheckLevelNeed, then ContinueDel, which
 * opens the equipment panel with StartGame as its callback; StartGameInvoke then launches the
 * level through RaceManager.
 */
using UnityEngine;

public class CarController : AbstractController
{
    private CarView carView;
    
    private CommonController commonController;
    
    private CarPaintController currentCarController;

    private void Awake()
    {
        // Awake runs during Instantiate in Create, so carView is set before Create calls Init,
        // which reads it.
        carView = GetComponent<CarView>();
        carView.showCarList = BuyCarPackage;
        carView.selectLeftCar = SelectPrev;
        carView.selectRightCar = SelectNext;
        carView.unlockCar = BuyCar;
        carView.showCarTestDrivePage = TestDrive;
        carView.showSuperCarPage = SuperGift;
        carView.showCarPaintPage = ChangePaint;
        carView.clickCarFrame = SwitchPaint;
        carView.showCarEquipPage = Upgrade;
        carView.goInstallTrade = Continue;
    }

    private void Start()
    {
        PushView(this);
        // commonController is only set by Init, so this depends on Create having called Init
        // before Unity runs Start.
        carView.SetNeededController(this, commonController);
    }
    
    public override void Update()
    {
        base.Update();
    }
    
    public void BuyCarPackage(GameObject obj)
    {
        UMengConstant.CheckFirstCarPackage();
        
        StoreController.Create(this, 2, commonController);
    }
    
    public void SelectPrev(GameObject obj)
    {
        // Steps back one car and crosses into the previous class at the start. For example, with
        // carItemIndex 0 the index becomes -1, the class index is decremented, and a class of 4
        // cars gives index 3. The count is read after SubIndexCarClass has run, so it belongs to
        // the class that call leaves selected.
        int index = GameSettings.carItemIndex - 1;
        if (index < 0)
        {
            GameSettings.SubIndexCarClass();
            index = CarInfoModel.GetClassSubCount(GameSettings.carClassIndex) - 1;
        }
        GameSettings.carItemIndex = index;
        carView.UpdateCarInfo();
    }
    
    public void SelectNext(GameObject obj)
    {
        // Steps forward and wraps to the first car of the next class. For example, with 5 cars in
        // the class and carItemIndex 4, the index becomes 5, which is at least 5, so the class
        // advances and the index becomes 0.
        int index = GameSettings.carItemIndex + 1;
        if (index >= CarInfoModel.GetClassSubCount(GameSettings.carClassIndex))
        {
            GameSettings.AddIndexCarClass();
            index = 0;
        }
        GameSettings.carItemIndex = index;
        carView.UpdateCarInfo();
    }

    public void BuyCar(GameObject obj)
    {
        CarInfo carInfo = CarInfoModel.GetSelected();
        // Passes no failure callback, so only a successful purchase reaches BuyCarSuccessDel.
        BuyInfoModel.Buy(carInfo.carExchangeInfo, 
            i18n.GetString(carInfo.nameIndex),
            this,
                         BuyCarSuccessDel, null);
    }

    private void BuyCarSuccessDel(string msg)
    {
        // Builds the analytics label from the selected car's uuid, such as "Garage_" followed by
        // that uuid, and then re-enables the shared view.
        string label = string.Format("Garage_{0}", CarInfoModel.GetSelected().uuid);
        UMengConstant.OnEvent("Exchange", label);

        commonController.EnableView();
    }
    
    private void BuyCarSuccessDelStartGame(string msg)
    {
        // Used when the level's assigned car is bought from the CheckLevelNeed dialog: it logs the
        // purchase, then selects that car and moves on to the equipment panel.
        BuyCarSuccessDel(msg);
        
        SelectAssignCarDelStartGame(null);
    }
    
    private void BuyAssignCarFailDel(GameObject del)
    {
        // A failed purchase runs the requirement check again, so the same prompt is shown again.
        CheckLevelNeed();
    }
    
    private void TestDrive(GameObject del)
    {
        // When showSuperGift is 1 the test drive starts after 0.1 s. Otherwise the gift for
        // superGiftCarId opens at price 0, and carView.InitTestDrive is its callback.
        if (GameSettings.showSuperGift == 1)
        {
            // Invoke looks the method up by its name string, so renaming TestDirveInvoke would
            // silently stop this call.
            Invoke("TestDirveInvoke", 0.1f);
        }
        else
        {
            int eachPrice = 0;
            GiftController.Create(commonController, this, GiftInfoModel.GetGiftInfoByCarId(GameSettings.superGiftCarId),
                                  eachPrice, carView.InitTestDrive, null);
        }
    }
    
    protected void TestDirveInvoke()
    {
        // The scene changes only when PlayLevelTest returns true; entryPath is set first so the
        // next scene can tell it was reached as a test.
        if (LevelInfoModel.PlayLevelTest())
        {
            UMengConstant.CheckFirstTryViewFromGarage();

            CarView.entryPath = (int)CarView.EntryEnum.test;
            SceneConstant.ReplaceScene(this, (int)SceneConstant.SceneIndex.LOAD, (int)SceneConstant.SceneIndex.DRIVE);
        }
    }

    private void SuperGift(GameObject del)
    {
        GiftController.Create(commonController, this, GiftInfoModel.GetSuperGiftInfo(),
                              0, carView.InitSuperGift, null,
                              carView.superGiftLabelButtonWidget.transform.localPosition);
    }

    public void ChangePaint(GameObject del)
    {
        carView.Show4Paint();
        // The paint controller gets BuyCar as its callback and is kept so that SwitchPaint can
        // close it later.
        currentCarController = CarPaintController.Create(commonController, BuyCar);
    }

    public void SwitchPaint(GameObject del)
    {
        // Tapping the car frame does nothing while the upgrade view is open. Otherwise it toggles
        // the paint view: it opens the paint view, or it calls Back on the paint controller if one
        // exists.
        if (carView.IsUpgradeView == true)
            return;

        if (carView.IsPaintView == false)
        {
            ChangePaint(del);
        }
        else
        {
            if (currentCarController != null)
            {
                currentCarController.Back(del);
            }
        }
    }
    
    public void Upgrade(GameObject del)
    {
        // Show4Upgrade returns whether upgrading is possible; the panel is only created when it
        // returns true, 0.1 s later.
        bool canUpgrade = carView.Show4Upgrade(true);
        if (canUpgrade)
        {
            Invoke("UpgradeInvoke", 0.1f);
        }
    }
    
    protected void UpgradeInvoke()
    {
        GameObject ins = CarUpgradeController.Create(carView.UpdateCarPerformance, carView.ShowEffectUpgradePerformance);
        // The stored instance lets ContinueDel close the upgrade panel when the player moves on.
        carView.IsUpgradeImmediatelyGO = ins;
    }
    
    public void Continue(GameObject del)
    {
        // Proceeds directly only when CheckLevelNeed returns true. Otherwise the dialog it opened
        // calls ContinueDel through its own delegates.
        bool willcontinue = CheckLevelNeed();
        if (willcontinue)
        {
            ContinueDel(del);
        }
    }
    
    public void ContinueDel(GameObject go)
    {
        // If the upgrade panel is still open, the code switches to the equipment layout, hides the
        // upgrade view, refreshes the performance display, destroys the panel and clears the
        // reference, so later checks see it as closed.
        if (null != carView.IsUpgradeImmediatelyGO)
        {
            carView.Show4Equip();
            carView.Hide4Upgrade();
            carView.UpdateCarPerformance(CarInfoModel.GetSelected());
            
            Destroy(carView.IsUpgradeImmediatelyGO);
            carView.IsUpgradeImmediatelyGO = null;
        }
        
        carView.Show4Equip();
        
        Invoke("ContinueDelInvoke", 0.1f);
    }
    
    protected void ContinueDelInvoke()
    {
        // StartGame is passed as the equipment panel's callback, so the race starts from there;
        // the instance is kept in IsEquipViewGO.
        GameObject ins = CarEquipController.Create(StartGame);
        carView.IsEquipViewGO = ins;
    }
    
    /// <summary>
    /// Returns true when no prompt is needed. For requirement type 5 the selected car needs control
    /// of at least 70, so a car with control 65 fails. For type 2 it needs crash of at least 2. On
    /// failure a dialog names the level's assigned car. If that car is locked, the first delegate
    /// buys it; if not, the first delegate selects it. In both cases the second delegate continues
    /// with the current car. It returns false, so the caller does not continue by itself.
    /// </summary>
    private bool CheckLevelNeed()
    {
        LevelInfo levelInfo = LevelInfoModel.GetSelected();
        
        if (levelInfo.carRequirement.requirementType == 5)
        {
            CarInfo assignCar = CarInfoModel.GetSelected();
            if (assignCar.control >= 70)
            {
                return true;
            }

            if (LevelInfoModel.GetSelected().assignCar.locked)
            {
                ComponentConstant.CreateDialog(commonController, this,
                    string.Format(i18n.GetString(476), i18n.GetString(LevelInfoModel.GetSelected().assignCar.nameIndex)),
                    BuyAssignCarDelStartGame, AssignCarDelStartGame).ReverseDelClose(true).InitText(null, 458, 456).InitTextSize(null, null, 30);
            }
            else
            {
                ComponentConstant.CreateDialog(commonController, this,
                    string.Format(i18n.GetString(478), i18n.GetString(LevelInfoModel.GetSelected().assignCar.nameIndex)),
                    SelectAssignCarDelStartGame, StartGameInvoke2
                    ).InitText(null, 457, 456).InitTextSize(null, null, 30).ReverseDelClose(true);
            }

            return false;
        }
        else if (levelInfo.carRequirement.requirementType == 2)
        {
            CarInfo assignCar = CarInfoModel.GetSelected();
            if (assignCar.crash >= 2)
            {
                return true;
            }

            if (LevelInfoModel.GetSelected().assignCar.locked)
            {
                ComponentConstant.CreateDialog(commonController, this,
                    string.Format(i18n.GetString(477), i18n.GetString(LevelInfoModel.GetSelected().assignCar.nameIndex)),
                    BuyAssignCarDelStartGame, AssignCarDelStartGame).ReverseDelClose(true).InitText(null, 458, 456).InitTextSize(null, null, 30);
            }
            else
            {
                ComponentConstant.CreateDialog(commonController, this,
                    string.Format(i18n.GetString(479), i18n.GetString(LevelInfoModel.GetSelected().assignCar.nameIndex)),
                    SelectAssignCarDelStartGame, StartGameInvoke2
                    ).InitText(null, 457, 456).InitTextSize(null, null, 30).ReverseDelClose(true);
            }

            return false;
        }
        
        return true;
    }
    
    private void BuyAssignCarDelStartGame(GameObject go)
    {
        CarInfo carInfo = LevelInfoModel.GetSelected().assignCar;
        BuyInfoModel.Buy(carInfo.carExchangeInfo, 
        					i18n.GetString(carInfo.nameIndex),
                            this, BuyCarSuccessDelStartGame, 
                            BuyAssignCarFailDel
                            );
    }
    
    private void AssignCarDelStartGame(GameObject go)
    {
        ContinueDel(go);
    }
    
    private void SelectAssignCarDelStartGame(GameObject go)
    {
        // Points both GameSettings indices at the level's assigned car, then refreshes the view
        // before continuing.
        GameSettings.carClassIndex = CarInfoModel.GetCarClassIndex(LevelInfoModel.GetSelected().assignCar);
        GameSettings.carItemIndex = CarInfoModel.GetCarItemIndex(LevelInfoModel.GetSelected().assignCar.carId);

        carView.UpdateCarInfo();
        
        ContinueDel(go);
    }
    
    private void StartGameInvoke2(GameObject go)
    {
        ContinueDel(go);
    }
    
    public void StartGame(GameObject go)
    {
        // The sound plays at once, and the launch waits 0.01 s through Invoke, which finds
        // StartGameInvoke by name.
        AudioUtil.PlaySoundEffect(carView.audioClip);
        
        Invoke("StartGameInvoke", 0.01f);
    }

    protected void StartGameInvoke()
    {
        UMengConstant.CheckFirstClickStart();
        
        LevelInfo levelInfo = LevelInfoModel.GetSelected();
        
        // The player's vehicle is built from the hero name, the hero head and the selected car.
        VehicleInfo vehicleInfPlay = new VehicleInfo(true, GameSettings.HeroName, GameSettings.HeroHead, CarInfoModel.GetSelected(), null);

        // The level is recorded as played before the race starts. Testable levels also use up one
        // test chance.
        GameSettings.LevelPlayed(levelInfo);
        if (levelInfo.testable)
        {
            GameSettings.UseTestChance();
        }
        RaceManager.StartLevel(RaceConfig.GetLevelConfig(levelInfo), vehicleInfPlay, levelInfo.goals.Length);
    }

    protected void StartGameDel(GameObject go)
    {
        StartGameInvoke();
    }
    
    public void Init(CommonController control)
    {
        commonController = control;
        // ShowOperateView is only called when a controller is present.
        if (commonController)
        {
            commonController.ShowOperateView();
        }
        carView.popupConstant = commonController.popupConstant;
        // The robot message is hidden when the garage was entered from a failed result.
        if (carView.IsEntryResultFail)
        {
            carView.popupConstant.robotMessage.SetActive(false);
        }
    }

    public override void Back(GameObject del)
    {
        // The view slides out first, and the previous scene replaces this one 0.1 s later.
        carView.MoveOut();

        Invoke("BackInvoke", 0.1f);
    }

    protected void BackInvoke()
    {
        SceneConstant.ReplaceLastScene(this);
    }
    
    public static void Create(CommonController control)
    {
        GameObject prefab = (GameObject) Instantiate(Resources.Load("Prefab/View/ViewCar"));
        CarController ins = prefab.GetComponent<CarController>();
        ins.Init(control);
    }
}
