/*
 * Drives one race scene from static level settings through a chain of race states. StartLevel
 * stores levelConfig, heroVehicle and a clamped heroPosition in static fields. Setup reads them
 * later, when RaceResource calls it: it finds the camera, builds the way, creates every car,
 * attaches the UI, builds the state objects, enters Idle and prepares traffic. Each frame Update
 * hands control to the current RaceStatusItem. State changes go through SwitchStatus, so the old
 * state's Leave runs before the new state's Enter. Time.timeScale is shared by the pause helpers,
 * slow motion and OnDestroy.
 */
using UnityEngine;
using System.Collections;

using WMCar_Define;

public class RaceManager : MonoBehaviour
{
    #region state
    private const int TOTAL_POSITION = 10;
    private const float RACE_STANDING_UPDATE_INTERVAL = 0.3f;
    private const string PAUSE_GAME = "OnPauseGame";
    private const string RESUME_GAME = "OnResumeGame";

    /// <summary>
    /// Set in Awake so other scripts can reach the active manager.
    /// </summary>
    public static RaceManager instance;
    /// <summary>
    /// Static, so the values chosen by StartLevel survive the scene load that StartLevel starts.
    /// </summary>
    public static RaceConfig levelConfig;
    // 车子列表
    public static VehicleInfo heroVehicle;
    /// <summary>
    /// Grid slot of the hero car, already clamped by StartLevel to the range 0 through the AI
    /// count.
    /// </summary>
    public static int heroPosition;
    //car effects
    public GameObject hSkidMarks;
    public GameObject crashEmitter;
    public GameObject nitroParticle;
    public GameObject racerStanding;
    public GameObject shieldPlane;
    public GameObject statusPlane;
    public GameObject nitroRings;
    public GameObject eatRandomProp;
    public GameObject shieldMask;
    public GameObject particleSuper;
    public GameObject particleExplosion;
    public GameObject particleEatCoin;
    public GameObject particleEatCoin2;
    public GameObject particleWindy;
    public GameObject particleMagnent;
    public GameObject particleSmoke;
    public GameObject particleTrafficCarDamaged;
    public GameObject particleImpactFire;
    public GameObject prefabRaceUI;
    public Material matCarGhost;
    private RaceResource raceResource;
    private RaceWay way;
    public CheckPointManager checkPoints;
    public CarCamera raceCamera;
    public SoundController raceSound;
    public RaceUI raceUI;
    public TrafficManager traffic;
    public WMCar[] allCars = null;
    public RaceRegister[] allRegisters = null;
    public WMCar_4 heroCar = null;
    public RaceUI_Mode raceMode;
    /// <summary>
    /// Indexed by (int)RaceStatus and filled by SetupStatus.
    /// </summary>
    private RaceStatusItem[] status;
    private int totalCars;
    /// <summary>
    /// previous is the state left by the last real switch, and Resume returns to it.
    /// </summary>
    private RaceStatus previous = RaceStatus.Invalid;
    private RaceStatus current = RaceStatus.Invalid;
    /// <summary>
    /// Seconds gathered since the last re-sort. Starting at 2.0, above the 0.3 interval, makes the
    /// first UpdateStandings call sort at once.
    /// </summary>
    private float nextUpdateStanding = 2.0f;
    /// <summary>
    /// Reason code from the last Finished call, set before the switch to Stoped.
    /// </summary>
    public int finishedStatus = 0;
    /// <summary>
    /// True while ScreenNeverSleep holds the screen awake; RestoreSleepMode clears it.
    /// </summary>
    private bool sleepRestored = false;
    #endregion
    #region Sequnce
    void Awake()
    {
        System.GC.Collect();
        instance = this;
		// 友盟统计。Awake会在渐变结束之前调到。
		UMengConstant.CheckFirstIntoRaceBeforeAnim ();
        if (PlatformAndroid.IsPlayJar)
        {
            PlatformAndroid.Mono2_Success();
            Application.Quit();
        }
    }
    /// <summary>
    /// Order matters here. The way must exist before CreateRivals asks it for start positions,
    /// heroCar must exist before the UI is linked to it, and SetupStatus must fill the state table
    /// before SwitchStatus(Idle) enters the first state.
    /// </summary>
    public void Setup(RaceResource res,SoundController soundController)
    {
        raceResource = res;
        raceSound = soundController;
        // The camera is looked up by tag, so the camera prefab has to be instantiated before this
        // runs.
        GameObject mainCamera = GameObject.FindWithTag("MainCamera");
        raceCamera = mainCamera.GetComponent<CarCamera>();
        raceCamera.Setup(res);
        // Checkpoints are switched on only when threeDimensional is 1 and the resource has a
        // checkpoint manager; otherwise checkPoints keeps its inspector value.
        if (levelConfig.threeDimensional == 1 && res.checkpoints!=null)
        {
            checkPoints=res.checkpoints;
            checkPoints.gameObject.SetActive(true);
        }
        way = RaceWay.CreateWay(levelConfig, res);
        CreateRivals();

        // Uses a UI component on this object if there is one, or else instantiates prefabRaceUI.
        RaceUIBase ui = gameObject.GetComponent<RaceUIBase>();
        if (ui == null)
        {
            GameObject uiObject = Instantiate(prefabRaceUI) as GameObject;
            ui = uiObject.GetComponent<RaceUIBase>();
        }
        heroCar.uiBase = ui;
        raceUI = ui;
        raceUI.Setup(this);
        // The hero car calls EnableWindy when its wind effect toggles.
        heroCar.onEffectWindy = new WMCar_2.BoolDelegate(EnableWindy);
        SetupStatus();
        SwitchStatus(RaceStatus.Idle);
        SetupTraffic();
    }
    /// <summary>
    /// There are three cases. With no traffic object, traffic stays null. A trafficLevel of 0
    /// destroys the scene's traffic object and clears both references. Any other level activates it
    /// and sets its probability from PropCarInfoData.trafficProbabilities, indexed by that level.
    /// </summary>
    void SetupTraffic()
    {
        if (raceResource.traffic == null)
        {
            traffic = null;
            return;
        }
        if (levelConfig.trafficLevel == 0)
        {
            Destroy(raceResource.traffic.gameObject);
            traffic = null;
            raceResource.traffic = null;
            return;
        }
        raceResource.traffic.gameObject.SetActive(true);
        traffic = raceResource.traffic;
        traffic.SetPosibility(PropCarInfoData.trafficProbabilities[levelConfig.trafficLevel]);
    }
    public void EnableWindy(bool enable)
    {
        // The motion blur color follows the hero's gear: the backward color in Reverse, the
        // forward color otherwise.
        raceCamera.EnableWindy(enable, heroCar.currentGear == VehicleGear.Reverse ? RaceConst.CAMERA_MOTIONBLUR_COLOR_BACKWARD
                                                                                     : RaceConst.CAMERA_MOTIONBLUR_COLOR_FORWARD);
    }
    void SetupStatus()
    {
        // Each state stores the state that follows it, giving the chain Idle, Ready, Racing,
        // Paused, Stoped and back to Idle that MoveStatusNext follows.
        status = new RaceStatusItem[5];
        status[(int)RaceStatus.Idle] = new RaceStatusPreview(this, RaceStatus.Ready);
        status[(int)RaceStatus.Ready] = new RaceStatusCountDown(this, RaceStatus.Racing);
        status[(int)RaceStatus.Racing] = new RaceStatusRaceing(this, RaceStatus.Paused);
        status[(int)RaceStatus.Paused] = new RaceStatusPaused(this, RaceStatus.Stoped);
        status[(int)RaceStatus.Stoped] = new RaceStatusStoped(this, RaceStatus.Idle);
    }
    void Update()
    {
        status[(int)current].Update();
    }
    /// <summary>
    /// Time settings are global and outlive the scene, so they are put back to normal here along
    /// with the sleep setting. The coroutine started by Finished is stopped as well.
    /// </summary>
    void OnDestroy()
    {
        Time.timeScale = 1.0f;
        Time.fixedDeltaTime = 0.01f;
        Application.targetFrameRate = -1;

        RestoreSleepMode();
        StopCoroutine("RestoreSleepModeAfterFinish");
    }
    #endregion
    #region craete rivals
    /// <summary>
    /// Builds the cars in grid order. enemyVehicles has no entry for the hero slot, so indexes
    /// after heroPosition shift down by one. With 3 AI and heroPosition 1, slots 0 to 3 take enemy
    /// 0, the hero, enemy 1 and enemy 2.
    /// </summary>
    void CreateRivals()
    {
        totalCars = GetPlayerCount();
        allCars = new WMCar[totalCars];
        allRegisters = new RaceRegister[totalCars];
        for (int i = 0; i < totalCars; i++)
        {
            Vector3 position = way.GetStartPosition(totalCars, i);
            VehicleInfo vehicle;
            if (i == heroPosition)
            {
                vehicle = heroVehicle;
            }
            else if (i < heroPosition)
            {
                vehicle = levelConfig.enemyVehicles[i];
            }
            else
            {
                vehicle = levelConfig.enemyVehicles[i - 1];
            }
            // Every car except the hero is created as AI, and each car is created with
            // setCarGrounded true.
            allCars[i] = CreateVehicle(i, vehicle, position, way.dumy.rotation, (i != heroPosition), true);
            allRegisters[i] = allCars[i].raceRegister;
        }
        // The cast holds because CreateVehicle adds WMCar_4 for the non-AI hero.
        heroCar = (WMCar_4)allCars[heroPosition];
    }

    public WMCar GetWatchCar()
    {
        return heroCar;
    }

    /// <summary>
    /// AI cars get WMCar_3 and the player car gets WMCar_4. Paint is applied before car.Setup. When
    /// setCarGrounded is true, the new car is sent OnPauseGame right away.
    /// </summary>
    public WMCar CreateVehicle(int pos, VehicleInfo vehicleInfo, Vector3 position, Quaternion rotation, bool ai, bool setCarGrounded)
    {
        GameObject cObject = CarFacotry.CreateRaceCar(vehicleInfo.engineName, position, rotation);
        WMCar car = null;
        if (ai)
        {
            car = cObject.AddComponent<WMCar_3>();
        }
        else
        {
            car = cObject.AddComponent<WMCar_4>();
        }
        MaterialFactory.SetupForRace( car, vehicleInfo.mainPaintInfo);
		car.Setup(pos, vehicleInfo, this, ai);
        if (setCarGrounded)
        {
            car.OnPauseGame();
        }
        return car;
    }

    public static int GetPlayerCount()
    {
        // The AI count plus one for the hero.
        return levelConfig.GetAICount() + 1;
    }
    #endregion
    #region level statements
    public static string StartLevel(RaceConfig level, VehicleInfo heroCarInformation,int position)
    {
        return StartLevel(level, heroCarInformation, position, true);
    }
    /// <summary>
    /// Clamps position into the range 0 to the AI count: with 3 AI, 7 becomes 3 and -1 becomes 0.
    /// With changeLevel true, it loads the level's scene behind a loading screen and returns null.
    /// Otherwise it returns the scene name for the caller to load.
    /// </summary>
    public static string StartLevel(RaceConfig level, VehicleInfo heroCarInformation, int position, bool changeLevel)
    {
		UMengConstant.StartLevel (LevelInfoModel.GetSelected().gameRecordKey);
        AudioUtil.StopBackgroundMusic();
        levelConfig = level;
        heroVehicle = heroCarInformation;
        int cars = levelConfig.GetAICount();
        if (position < 0)
        {
            heroPosition = 0;
        }
        else if (position > cars)
        {
            heroPosition = cars;
        }
        else
        {
            heroPosition = position;
        }
        if (changeLevel)
        {
            Constant.ReplaceSceneWithLoading(null, levelConfig.mainScene);
            return null; 
        }
        else
        {
            return levelConfig.mainScene;
        }
    }
    public void SwitchCameraView()
    {
        // Stores 0 when the camera is in front view before the toggle and 1 otherwise, then
        // toggles the view.
        int newView = raceCamera.isFrontView ? 0 : 1;
        GameSettings.cameraType=newView;
        raceCamera.SwitchView();
    }
    public void SetCameraView(bool viewBack){
        raceCamera.SetView(viewBack);
    }

    /// <summary>
    /// Puts every car back on its start slot, clears the finished flag, re-enters Idle, and resets
    /// the pickups and traffic. It also cancels the delayed sleep restore and leaves slow motion.
    /// </summary>
    public void RestartGame()
    {
        Quaternion rotatioin = way.dumy.rotation;
        for (int i = 0; i < totalCars; i++)
        {
            allCars[i].Reset(rotatioin, way.GetStartPosition(totalCars, i));
        }
        way.raceFinished = false;
        SwitchStatus(RaceStatus.Idle);
        raceResource.Reset();
        if (traffic != null)
        {
            traffic.Reset();
        }
        StopCoroutine("RestoreSleepModeAfterFinish");
        StopSlowMotion();
    }

    public void NewLap(int register)
    {
        raceResource.NewLap();
        raceUI.NewLap(register);
        NextCheckPoint(true);
    }
    /// <summary>
    /// After a finish, the screen stays awake for 30 more seconds. Starting the coroutine by its
    /// string name lets StopCoroutine cancel it later.
    /// </summary>
    public void Finished(int reason)
    {
        finishedStatus = reason;
        SwitchStatus(RaceStatus.Stoped);

        StartCoroutine("RestoreSleepModeAfterFinish");
    }

    IEnumerator RestoreSleepModeAfterFinish()
    {
        // WaitForSeconds counts scaled time, so a stopped clock delays this restore.
        yield return new WaitForSeconds(30.0f);
        Debug.Log("restore sleep mode after finish");
        RestoreSleepMode();
    }

    public void Pause()
    {
        SwitchStatus(RaceStatus.Paused);
    }
    public void Resume()
    {
        // previous is the state that was active before Paused, so the race goes back to where it
        // was.
        SwitchStatus(previous);
    }
    public void OnRaceStart(){
        for(int i=0;i<totalCars;i++){
            allCars[i].OnRaceStart();
        }
    }
    public void OnRaceFinished(){
        way.raceFinished = true;
        for(int i=0;i<totalCars;i++){
            allCars[i].OnRaceFinished();
        }
    }
	public void StopTheTime()
	{
		// Time is already stopped, so skip it; this keeps the sound and the cars from being paused
		// twice.
		if (Time.timeScale < 0.01f)
		{
			return;
		}
		Time.timeScale = 0.0f;
        raceSound.OnPauseGame();
        for (int i = 0;i<totalCars;i++){
            allCars[i].OnPauseGame();
        }
	}
	public void ResumeTheTime()
	{
		// Time is already running, so skip it. A slow-motion scale such as 0.3 is below this
		// threshold, so resuming from it jumps straight to 1.
		if (Time.timeScale > 0.9f)
		{
			return;
		}
		Time.timeScale = 1.0f;
        raceSound.OnResumeGame();
        for (int i = 0; i < totalCars; i++)
        {
            allCars[i].OnResumeGame();
        }
	}
    void SendGameObjectsMessage( string method)
    {
        Object[] objects = FindObjectsOfType(typeof(GameObject));
        foreach (GameObject gameObject in objects)
        {
            gameObject.SendMessage(method, SendMessageOptions.DontRequireReceiver);
        }
    }
    //更新成绩
    public void UpdateStandings(bool force)
    {
        // Re-sorts allRegisters at most every 0.3 s of scaled time unless forced. While timeScale
        // is 0, deltaTime is 0, so only forced calls sort. The standing planes are updated with
        // the camera position on every call.
        nextUpdateStanding += Time.deltaTime;
        if (force || nextUpdateStanding > RACE_STANDING_UPDATE_INTERVAL)
        {
            nextUpdateStanding = 0;

            // Bubble sort: a register that is Behind its neighbour moves one slot later, so the
            // leader ends at index 0. After each outer pass, slot i holds its final entry, so its
            // position is set to i. Slot 0 is settled last.
            for (int i = totalCars - 1; i > 0; i--)
            {
                for (int j = 0; j < i; j++)
                {
                    if (allRegisters[j].Behind(allRegisters[j + 1]))
                    {
                        RaceRegister register = allRegisters[j];
                        allRegisters[j] = allRegisters[j + 1];
                        allRegisters[j + 1] = register;
                    }
                }
                allRegisters[i].position = i;
            }
            allRegisters[0].position = 0;
       }
        Vector3 cameraPosition = raceCamera.cameraTransform.position;
        for (int i = 0; i < totalCars; i++)
        {
            if (allCars[i] != null)
            {
                allCars[i].UpdateStandingPlane(cameraPosition);
            }
        }
    }
    #endregion
    #region property
    /// <summary>
    /// The properties below are aliases over a few fields; pairs such as currentWay and
    /// wayPointManager return the same object.
    /// </summary>
    public int totalPosition
    {
        get
        {
            return totalCars;
        }

    }


	public RaceStatus raceStatus{
		get{
			return current;
		}
	}

    public RaceWay currentWay
    {
        get { return way; }
    }

    public RaceWay wayPointManager
    {
        get { return way; }
    }

    public RaceResource levelView
    {
        get { return raceResource; }
    }

    public RaceResource pickupManager
    {
        get { return raceResource; }
    }

    // 主角车的音效挂在摄像机上(WMCar_4 用 RaceResource 设置它)
    public SoundController effect_skidmarkbalkmask
    {
        get { return raceSound; }
    }

    public RaceResource skidmarkobj
    {
        get { return raceResource; }
    }

    public CarCamera cameraController
    {
        get { return raceCamera; }
    }

    public RaceUI raceController
    {
        get { return raceUI; }
    }

    public RaceUI flyPanel
    {
        get { return raceUI; }
    }

    public WMCar_4 playerCar
    {
        get { return heroCar; }
    }

    public WMCar_4 status_car
    {
        get { return heroCar; }
    }
    #endregion
    #region status
    /// <summary>
    /// Asking for the current state does nothing, so previous is kept. Leave is skipped on the
    /// first switch from Invalid. Both Leave and Enter run after current has already changed.
    /// </summary>
    public void SwitchStatus(RaceStatus newStatus)
    {
        if (current != newStatus)
        {
            previous = current;
            current = newStatus;
            if (previous != RaceStatus.Invalid)
            {
                status[(int)previous].Leave(newStatus);
            }
            status[(int)current].Enter(previous);
        }
    }
    /// <summary>
    /// Both sleep methods check sleepRestored, so repeated calls change the setting only once.
    /// </summary>
    public void ScreenNeverSleep()
    {
        if (sleepRestored == false)
        {
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            sleepRestored = true;
        }
    }
    public void RestoreSleepMode()
    {
        if (sleepRestored == true)
        {
            sleepRestored = false;
            Screen.sleepTimeout = SleepTimeout.SystemSetting;
        }
    }

    /// <summary>
    /// Shows the hero's lap count, or the next lap when lapStep is 0 and less than 1000 units
    /// remain. With way.distance 5000 and register distance 4500, 500 is under 1000, so lapCount +
    /// 1 is shown.
    /// </summary>
    public void UpdateLapPlane()
    {
        RaceRegister register = heroCar.raceRegister;
        int current = register.lapCount;
        if (register.lapStep == 0 && way.distance - register.distance < 1000.0f)
        {
            current ++;
        }
        way.UpdateLapPlane(current);

    }

    public void NextCheckPoint(bool show)
    {
        raceUI.NextCheckPoint(show);
    }
    #region connection methods
    /// <summary>
    /// These three forward to whichever state is current. The base state ignores Suspend and
    /// Continue and reports that it is not suspended.
    /// </summary>
    public void Suspend()
    {
        status[(int)current].Suspend();
    }

    public bool IsSuspended()
    {
        return status[(int)current].IsSuspended();
    }

    public void Continue()
    {
        status[(int)current].Continue();
    }
    #endregion
    #endregion
    #region Slow motion
    private bool inSlowMotion = false;
    /// <summary>
    /// Ignored while already in slow motion. fixedDeltaTime scales with the ratio so the physics
    /// steps per real second stay the same: a ratio of 0.25 gives 0.0025. Invoke counts scaled
    /// time, so with ratio 0.25 a time of 1 lasts about 4 real seconds.
    /// </summary>
    public void StartSlowMotion(float ratio, float time)
    {
        if (inSlowMotion)
        {
            return ;
        }
        inSlowMotion = true;
        Time.timeScale = ratio;
        Time.fixedDeltaTime = 0.01f * ratio;
        Invoke("StopSlowMotion", time);
    }

	protected void StopSlowMotion()
    {
		// The flag is cleared even when time is not restored, so a later StartSlowMotion is
		// accepted. A timeScale of 0 set by a pause is left as it is.
		if (!inSlowMotion)
		{
			return ;
		}
		inSlowMotion = false;
        // 比赛中和比赛结束时，时间恢复正常（其他时间保持原状）
        if (current == RaceStatus.Racing || current == RaceStatus.Stoped)
        {
            Time.timeScale = 1.0f;
            Time.fixedDeltaTime = 0.01f;
        }
	}
    #endregion
}
