/*
 * Renders the main menu for PrimaryController. Init labels the buttons and reads the task and
 * sign-in counts, Start binds the controller's delegates to the buttons, and the DATA methods
 * refresh marks, the charge button and a two-hour test-drive countdown. The guide and assistant
 * methods store the CommonController they receive in _cc, which EnableView and Hide4Assistant use
 * later, so one of them must run first. MoveIn and MoveOut slide every listed SwitchWidget, and
 * the GUIDE properties hand the same buttons to guide code under other names.
 */
using UnityEngine;
using System.Collections.Generic;

public class PrimaryView : AbstractView {


	private CommonController _cc;
	private GameObject goUcView;
	private GameObject goAssistantHelp;
	/// <summary>
	/// Fetched once, when the component is created, and not reloaded in this class.
	/// </summary>
	private GiftInfo fstPayGift = GiftInfoModel.GetFirstPayGiftInfo();
	/// <summary>
	/// Seconds left in the test-drive window; InitTestDrive recomputes it and CountDownGiftTime
	/// decrements it.
	/// </summary>
	private int waitTime = 7200; // 2h
	/// <summary>
	/// Stays true until Start ends, so the UpdateBtnCharge call made from Init does not yet run
	/// InitTestDrive.
	/// </summary>
	private bool isCreateDialog = true;

	public GameObject maskLogo;

	public TitleBarInfoWidget titleBar;

	public GameObject maskUp;

	public MarkButtonWidget btnTask;
	public MarkButtonWidget btnOpenCar;
	public MarkButtonWidget btnSignIn;
	public IconButtonWidget btnCharge;
	public GameObject goPanel4Level;
	public LabelButtonWidget btnOpenServices;
	public LabelButtonWidget btnBaoMen;
	public LabelButtonWidget btnGo;
	public LabelButtonWidget btnOffline;
	public LabelButtonWidget btnMode;
	public LabelButtonWidget btnCancel;
	public List<SwitchWidget> switchs;
	public AudioClip SeLevelSelect;

	#region EVENT 
	public UIEventListener.VoidDelegate delTask;
	public UIEventListener.VoidDelegate delOpenCarView;
	public UIEventListener.VoidDelegate delOpenSignView;
	public UIEventListener.VoidDelegate delCharge;
	public UIEventListener.VoidDelegate delOpenService;
	public UIEventListener.VoidDelegate delOpenAssistanView;
	public UIEventListener.VoidDelegate delBaoMen;
	public UIEventListener.VoidDelegate delCarSelect;
	public UIEventListener.VoidDelegate delOffline;
	public UIEventListener.VoidDelegate delOnline;
	#endregion

	#region MONOBEHAVIOR

	void Awake(){
		btnMode.Hide();
		btnGo.SetPos(new Vector3(-18f, 0, 0));
		btnOffline.SetPos(new Vector3(162f, 0f, 0));
	}

	void Start(){
		// The pairing is not by name: btnGo opens the assistant, btnOffline runs car select,
		// btnMode runs Online and btnCancel runs Offline.
		btnTask.SetDelegate(delTask);
		btnOpenCar.SetDelegate(delOpenCarView);
		btnSignIn.SetDelegate(delOpenSignView);
		btnCharge.SetDelegate(delCharge);
		btnOpenServices.SetDelegate(delOpenService);
		btnBaoMen.Remove();
		btnGo.SetDelegate(delOpenAssistanView);
		btnOffline.SetDelegate(delCarSelect);
		btnMode.SetDelegate(delOnline);
		btnCancel.SetDelegate(delOffline);

		isCreateDialog = false;
	}
	
	#endregion

	#region DATA
	public void UpdateTaskCount(){
		btnTask.SetMarkValue(TaskInfoModel.GetCountWaitToGet());
	}

	public void UpdateTitleBarData(){
		titleBar.UpdateData();
	}

	public void SetLoginAwardMark(int count){
		btnSignIn.SetMarkValue(count);
	}

	public void Init(AbstractController pc, CommonController cc){

		btnTask.SetLabel(308);
		btnSignIn.SetLabel(313);
		UpdateBtnCharge(null);

		if(PlatformUtil.IsUCChannel()){
			btnOpenServices.Hide();
		}

		btnOpenServices.SetLabel(318);
		btnGo.SetLabel(320);
		btnOffline.SetLabel(321);
		btnMode.SetLabel(323);
		btnCancel.SetLabel(322);
		
		titleBar.SetNeededController(pc, cc);

		UpdateTaskCount();
		SetLoginAwardMark(0);
	}

	public void InitTestDrive(){
		if(CarInfoModel.NeedShowTestCar()){

			btnOpenCar.SetIcon(GameData.ItemImgEnum.item_CAR_.ToString() + CarInfoModel.GetCarInfo(GameSettings.testCarIds).img);

			if(GameSettings.testCarSurplusCount == 1){
				btnOpenCar.SetLabel(309);
				btnOpenCar.SetLabelSub(310);
				btnOpenCar.SetMarkValue(1);
				
			}else{
				// Example: a dateDrive stored 1800 s ago gives waitTime = 7200 - 1800 = 5400,
				// shown as hours, minutes and seconds. A negative elapsed time, meaning a stored
				// time ahead of the clock, hides the button just as an expired window does.
				double krt = System.Convert.ToDouble(GameSettings.dateDrive);
				double curTime = new System.TimeSpan(System.DateTime.Now.Ticks).TotalSeconds;
				waitTime = 7200 - (int)(curTime - krt);
				
				if(waitTime <= 0 || (curTime - krt) < 0){
					btnOpenCar.Hide();
				}else{
					btnOpenCar.SetLabel(311);
					string str = string.Format(i18n.GetString(312), Utils.ConvertTime2String4HMS(waitTime, "{0}:{1}:{2}"));
					btnOpenCar.SetLabelSub(str);
					btnOpenCar.SetMarkValue(1);

					// InitTestDrive runs again on resume and after each charge refresh, so this
					// guard keeps a single repeating countdown.
					if(!IsInvoking("CountDownGiftTime")){
						InvokeRepeating("CountDownGiftTime", 0f, 1f);
					}
				}
			}

		}else{
			btnOpenCar.Hide();
		}
	}

	protected void CountDownGiftTime(){
		// Called once a second; it shows the current value and then decrements it, and hides the
		// button once the value reaches 0.
		if(waitTime <= 0){
			btnOpenCar.Hide();
		}else{
			string str = string.Format(i18n.GetString(312), Utils.ConvertTime2String4HMS(waitTime, "{0}:{1}:{2}"));
			btnOpenCar.SetLabelSub(str);
			waitTime--;
		}

	}

	/// <summary>
	/// Also passed to GiftController as a callback. RemoveMark clears any earlier mark first, and
	/// the mark returns only when firstPayGiftSurplusCount is 1.
	/// </summary>
	public void UpdateBtnCharge(GameObject go){
		btnCharge.RemoveMark();
		
		if(fstPayGift.isVisitedInAndroid){
			btnCharge.SetLabel(316);
			btnCharge.SetLabelSub(317);
			btnCharge.SetBGColor(new Color(0.6f, 0f, 1f));
		}else{
			btnCharge.SetLabel(314);
			btnCharge.SetLabelSub(315);
			btnCharge.SetBGColor(new Color(0f, 0.8f, 0f));
			if(GameSettings.firstPayGiftSurplusCount == 1){
				btnCharge.SetMarkValue(1);
			}
		}

		if(!isCreateDialog){
			InitTestDrive();
		}
	}

	public void Show4Assistant(CommonController cc){
		_cc = cc;
		cc.HideCarView();
		MoveOut();
	}
	
	/// <summary>
	/// Relies on the _cc stored by Show4Assistant.
	/// </summary>
	public void Hide4Assistant(){
		_cc.ShowCarView();
		titleBar.HideBtnBack();
		MoveIn();
	}


	public void ShowGuideMain4Feature(CommonController cc){
		_cc = cc;
		cc.DisableView();
		MainGuide.Create(this.maskLogo.transform.parent.gameObject, 0, this);
	}

	public void ShowGuideMain4Assistant(CommonController cc){
		_cc = cc;
		cc.DisableView();
		MainGuide4Assistant.Create(maskLogo, 0, this);
	}

	public void CheckNeedShowGuideSimpleMain(CommonController cc){
		if(GuideConstant.NeedShowGuideSimpleMain()){
			_cc = cc;
			cc.DisableView();
			SimpleMainGuide.Create(maskLogo, 0, this);
		}
	}
	
	public void CheckNeedShowGiftWhenFirstStart(){
		// Acts as a tap on the charge button. delCharge is assigned by the controller only outside
		// dead time.
		if(PlatformUtil.NeedShowGiftStart() && GuideConstant.isGuideMainDone && !fstPayGift.isVisitedInAndroid){
			delCharge.Invoke(null);
		}
	}

	public void EnableView(){
		_cc.EnableView();
	}

	#endregion

	#region UI & ANIM
	public void MoveIn(){
		foreach(SwitchWidget sw in switchs){
			sw.In();
		}
	}
	
	public void MoveOut(){
		foreach(SwitchWidget sw in switchs){
			sw.Out();
		}
		
		// The assistant panel is slid out here, but MoveIn does not bring it back.
		if(null != goAssistantHelp){
			goAssistantHelp.GetComponent<SwitchWidget>().Out();
		}
	}
	#endregion

	public GameObject UcView{
		get{ return goUcView; }
		set{ goUcView = value; }
	}

	public GameObject assistantHelp{
		get{ return goAssistantHelp; }
		set{ goAssistantHelp = value; }
	}

	public GiftInfo firstPayGift{
		get{ return fstPayGift; }
	}

	#region GUIDE
	// 新手引导中用到的按钮和界面
	public MarkButtonWidget VIEW_TEAM_BUTTON{ get{ return btnSignIn; } }
	public LabelButtonWidget VIEW_HELP_BUTTON{ get{ return btnCancel; } }
	public MarkButtonWidget btn_shop{ get{ return btnTask; } }
	public LabelButtonWidget btn_upgrade{ get{ return btnGo; } }
	public LabelButtonWidget mNavigationMtrlBattle{ get{ return btnGo; } }
	public TitleBarInfoWidget VIEW_THREE_CONTENT{ get{ return titleBar; } }
	public TitleBarInfoWidget mAssistantGuideWidget{ get{ return titleBar; } }
	/// <summary>
	/// Null until UcView is assigned, which PrimaryController does in AssistantInvoke.
	/// </summary>
	public GameObject VIEW_ASSISTANT{ get{ return goUcView; } }
	public GameObject mAssistantUpgradeViewGameObject{ get{ return goUcView; } }
	#endregion
}
