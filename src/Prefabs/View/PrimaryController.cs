/*
 * Drives the main menu. Create instantiates the view prefab and calls Init with the shared
 * CommonController, Awake points each PrimaryView button delegate at a handler here, and Start
 * runs the entry flow. On the first entry of the process, Start shows either the feature guide or
 * the sign-in check; later entries only refresh the car view. When Constant.IsDeadTime is true, no
 * button handlers are attached and a dialog is shown whose two choices both quit the application.
 * Most handlers open a child controller or switch scene after a short Invoke delay.
 */
using UnityEngine;

public class PrimaryController : AbstractController {

	private CommonController _cc;
	private PrimaryView _pView;
	private bool isDeadTime = false;
	/// <summary>
	/// Static, so it outlives this object; Start clears it after the first entry, and later entries
	/// go through OpenCarViewDone(false).
	/// </summary>
	private static bool isStart = true;
	private ItemAssistantWidget _iaw;

	#region MONOBEHAVIOR

	void Awake(){
		_pView = GetComponent<PrimaryView>();
		_pView.Init(this, _cc);
		isDeadTime = Constant.IsDeadTime();
		
		// The delegates are set here, in Awake, before PrimaryView.Start copies them onto its
		// buttons.
		if(!isDeadTime){
			_pView.delTask = new UIEventListener.VoidDelegate(OpenMissionView);
			_pView.delOpenCarView = new UIEventListener.VoidDelegate(OpenCarView);
			_pView.delOpenSignView = new UIEventListener.VoidDelegate(OpenSignView);
			_pView.delCharge = new UIEventListener.VoidDelegate(OpenChargeView);
			_pView.delOpenService = new UIEventListener.VoidDelegate(OpenService);
			_pView.delBaoMen = new UIEventListener.VoidDelegate( delegate(GameObject go){ PlatformUtil.Comment(); });
			_pView.delOpenAssistanView = new UIEventListener.VoidDelegate(OpenAssistanView);
			_pView.delCarSelect = new UIEventListener.VoidDelegate(CarSelect);
			_pView.delOffline = new UIEventListener.VoidDelegate(Offline);
			_pView.delOnline = new UIEventListener.VoidDelegate(Online);
		}
	}

	void Start () {
		PushView(this);

		InitData();
		
		if(!isDeadTime){
			if(isStart){
				if(GuideConstant.NeedShowGuideTwo()){
					OpenCarViewDone(isStart);
					_pView.ShowGuideMain4Feature(_cc);
				}else{
					// The simple guide and first-start gift checks run here only when
					// CheckShowSignIn returns false.
					if(!SignInController.CheckShowSignIn(this, new UIEventListener.VoidDelegate(HideCarView), new Constant.VoidBoolDelegate(OpenCarViewDone), false, isStart)){
						_pView.CheckNeedShowGuideSimpleMain(_cc);
						_pView.CheckNeedShowGiftWhenFirstStart();
					}

					ShowAssistant();
				}

				isStart = false;
			}else{
				OpenCarViewDone(isStart);
			}

			if(GuideConstant.NeedShowGuideThree())
				_pView.ShowGuideMain4Assistant(_cc);

		}else{
			ComponentConstant.CreateDialog(_cc, this, i18n.GetString(489), ConfirmDeadline, CancelDeadline);
		}

		UMengConstant.CheckFirstMainView();
		// First-visit analytics are recorded only when none of the three guides is pending.
		if(!GuideConstant.NeedShowGuideTwo() && !GuideConstant.NeedShowGuideThree() && !GuideConstant.NeedShowGuideSimpleMain())
			UMengConstant.CheckFirstVisitMainView();
	}

	public override void Update(){
		base.Update();
	}
	
	void OnApplicationPause(bool pause){
		// Resuming reruns InitData so that a day change while paused still restores test chances.
		if(!pause){
			InitData();
		}
	}

	#endregion

	#region DATA

	private void ShowAssistant(){
		_iaw = ItemAssistantWidget.Create(null, 0, ItemAssistantWidget.btm, AssistantChatInfoModel.GetChatInfo(AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString()), false, RemoveItemAssistant);
		_pView.assistantHelp = _iaw.gameObject;
	}
	
	public void RemoveItemAssistant(GameObject go){
		if(null != _iaw){
			_iaw.Remove();
		}
	}
	
	private void InitData(){
		
		// Both times are counted in seconds since DateTime.MinValue, and days is the difference of
		// their whole-day numbers, so a calendar day change counts even when fewer than 24 hours
		// passed. Example: saved at 23:00 on day N, now 01:00 on day N+1 gives days = 1, which
		// stores a new stamp and calls RecoverTestChance. A saved time later than now gives a
		// negative value and no reset.
		System.DateTime currentDT = System.DateTime.Now;
		double todaySeconds = new System.TimeSpan(currentDT.Ticks).TotalSeconds;
		
		double updateSeconds = System.Convert.ToDouble(GameSettings.dateRecover);
		
		System.DateTime updateDateTime = (new System.DateTime(System.DateTime.MinValue.Ticks)).AddSeconds(updateSeconds);
		int days = (currentDT - new System.DateTime(System.DateTime.MinValue.Ticks)).Days - (updateDateTime - new System.DateTime(System.DateTime.MinValue.Ticks)).Days;
		
		if(days > 0){
			GameSettings.dateRecover = todaySeconds.ToString();
			GameSettings.RecoverTestChance();
		}
		
		_pView.InitTestDrive();
	}

	private void OpenService(GameObject go){
		ServiceController.Create(_cc, this);
	}

	private void OpenMissionView(GameObject go){
		_cc.DisableView();
		TaskController.Create(this, _pView.UpdateTaskCount, _cc.EnableView);
	}

	private void OpenCarView(GameObject go){
		// With exactly one test drive left, the level starts after 0.1 s; otherwise the gift for
		// the test car opens, with UpdateBtnCharge passed as its callback.
		if(GameSettings.testCarSurplusCount == 1){
			// Invoke finds methods by name, so renaming any *Invoke method in this class breaks
			// its delayed call.
			Invoke("TestDirveInvoke", 0.1f);
		}else{
			GiftController.Create(_cc, this, GiftInfoModel.GetGiftInfoByCarId(GameSettings.testCarIds), 0, _pView.UpdateBtnCharge, null);
		}
	}

	protected void TestDirveInvoke(){
		// The scene switch happens only when PlayLevelTest returns true; entryPath is set before
		// ReplaceScene so it is in place for the next scene.
		if(LevelInfoModel.PlayLevelTest()){
			UMengConstant.CheckFirstTryView();

			CarView.entryPath = 2;
			SceneConstant.ReplaceScene(this, 0, 2);
		}
	}

	private void OpenSignView(GameObject go){
		UMengConstant.CheckFirstCheckin();
		SignInController.CheckShowSignIn(this, new UIEventListener.VoidDelegate(HideCarView), new Constant.VoidBoolDelegate(OpenCarViewDone), true, false);
	}

	private void OpenChargeView(GameObject go){
		if(_pView.firstPayGift.isVisitedInAndroid){
			StoreController.Create(this, 0, _cc);
		}else{
			UMengConstant.CheckFirstGiftView();
			GiftController.Create(_cc, this, _pView.firstPayGift, 0, _pView.UpdateBtnCharge, null);
		}
	}

	private void OpenAssistanView(GameObject go){
		_pView.Show4Assistant(_cc);
		// This delay starts after Show4Assistant has hidden the car view and begun moving the
		// panels out.
		Invoke("AssistantInvoke", 0.2f);
	}

	protected void AssistantInvoke(){
		_pView.titleBar.ShowBtnBack();
		GameObject aucView = AssistantUpgradeController.Create(_pView.Hide4Assistant, _pView.titleBar);
		_pView.UcView = aucView;
	}

	private void CarSelect(GameObject go){
		Invoke("CarSelectInvoke", 0.1f);
	}

	protected void CarSelectInvoke(){
		LevelInfoModel.currentLevel = null;
		CarView.entryPath = 1;
		SceneConstant.ReplaceScene(this, 0, 2);
	}
	
	private void Online(GameObject go){
		Debug.Log("Online");
		GameSettings.UseGas();
		_pView.titleBar.RefreshGas();
	}
	
	private void Offline(GameObject go){
		_cc.DisableView();
		_pView.MoveOut();
		AudioUtil.PlaySoundEffect(_pView.SeLevelSelect);
		Invoke("OfflineInvoke", 0.01f);
	}

	protected void OfflineInvoke(){

		UMengConstant.CheckFirstClickLevel();

		LevelView.entry = 1;
		SceneConstant.ReplaceScene(this, 0, 1);

	}

	public void ConfirmDeadline(GameObject go){
		Application.Quit();
	}
	
	public void CancelDeadline(GameObject go){
		Application.Quit();
	}

	#endregion

	#region EVENT

	private void HideCarView(GameObject go){
		_cc.HideCarView();
	}

	/// <summary>
	/// The sign-in mark is 1 while sign-in is needed; otherwise it is cleared and the title bar
	/// refreshed. The first-start gift is checked only when open is true.
	/// </summary>
	private void OpenCarViewDone(bool open){
		_cc.ShowCarView();

		if(SignInController.CheckNeedSignIn()){
			_pView.SetLoginAwardMark(1);
		}else{
			_pView.SetLoginAwardMark(0);
			_pView.UpdateTitleBarData();
		}

		_pView.CheckNeedShowGuideSimpleMain(_cc);

		if(open){
			_pView.CheckNeedShowGiftWhenFirstStart();
		}

	}

	#endregion

	/// <summary>
	/// Passed to ShowBackgroundView as a callback; it returns the mask's WaitToDistroy value.
	/// </summary>
	public float ShowMask4BackgroundView(int entry){
		ItemMaskWidget imw = ItemMaskWidget.Create(_pView.maskLogo, entry, null, false);
		return imw.WaitToDistroy;
	}

	public void Init(CommonController cc){
		_cc = cc;
		if(_cc){
			_cc.ShowBackgroundView(ShowMask4BackgroundView);
		}
	}

	public override void Back(GameObject go){
		ComponentConstant.CreateDialog(_cc, this, i18n.GetString(488), ConfirmExit, null);
	}

	private void ConfirmExit(GameObject go){
		Invoke("ConfirmExitInvoke", 0.2f);
	}

	protected void ConfirmExitInvoke(){
		Application.Quit();
	}

	public static void Create(CommonController cc){
		// Instantiate runs Awake before Init, so the CommonController is only stored by the time
		// Start runs.
		GameObject goPrimaryController = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/ViewPrimary"));
		goPrimaryController.GetComponent<PrimaryController>().Init(cc);
	}
	
}
